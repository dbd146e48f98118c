/*
 * Shows purchase, bonus and accrual history in a RecyclerView whose rows and empty state are bound
 * to the view model. SetView is the entry point: it binds the list, gives it a vertical layout
 * manager, and only then, if the view model enables filtering, wires up the filter controls. The
 * filter step adds date pickers, a reset link style, arrow rotation on the two summary cards, and
 * a bottom sheet whose shadow overlay follows its slide. Row layouts come from a nested selector
 * that turns each item's type into a view type number.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using AndroidX.CardView.Widget;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.PurchaseHistory.Enums;
using Caldavex.Module.PurchaseHistory.ViewModels.Elements;
using Caldavex.Module.PurchaseHistory.ViewModels.Interfaces;
using Orientation = Android.Widget.Orientation;


namespace Caldavex.Module.PurchaseHistory.Droid.Views;

/// <summary>
/// Фрагмент истории покупок / бонусов / начислений
/// </summary>
[Register("PurchaseHistoryFragment")]
public class PurchaseHistoryFragment : BaseFragment<IPurchaseHistoryViewModel>
{
	public PurchaseHistoryFragment() {}

	protected PurchaseHistoryFragment(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base(javaReference, transfer) {}

	protected override int FragmentId => Resource.Layout.purchase_history_view;

	/// <summary>
	/// Virtual so a subclass can supply a different adapter; every row's layout still comes from
	/// the selector set here.
	/// </summary>
	protected virtual MvxRecyclerAdapter CreateRecyclerAdapter() => new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
	{
		ItemTemplateSelector = new BonusItemTemplateSelector()
	};

	protected void CreateFilter(View view)
	{
		var dateTimeHelper = new MaterialDateTimeHelper(ParentFragmentManager);
		var dateFromButton = view.FindViewById<Button>(Resource.Id.purchase_history_date_from);
		if (dateFromButton != null)
		{
			// The From picker gets the current To date as its third argument, and the To picker
			// below gets From and the current time, so each picker is given the other end of the
			// range.
			dateFromButton.Click += async (sender, args) =>
			{
				ViewModel.FilterFrom =
					await dateTimeHelper.SelectDate(ViewModel.FilterFrom, null, ViewModel.FilterTo);
			};
		}

		var dateToButton = view.FindViewById<Button>(Resource.Id.purchase_history_date_to);
		if (dateToButton != null)
		{
			dateToButton.Click += async (sender, args) =>
			{
				ViewModel.FilterTo = await dateTimeHelper.SelectDate(ViewModel.FilterTo, ViewModel.FilterFrom, DateTime.Now);
			};
		}

		var resetFilterDate = view.FindViewById<TextView>(Resource.Id.purchase_history_reset_filters);
		if (resetFilterDate != null)
		{
			// Only underlines the reset link; no click handler is attached to it here.
			resetFilterDate.PaintFlags |= PaintFlags.UnderlineText;
		}


		var bonusesHeader = view.FindViewById<CardView>(Resource.Id.purchase_history_bonuses_card_view);
		var bonusesArrow = view.FindViewById<ImageView>(Resource.Id.purchase_history_amount_arrow);
		if (bonusesHeader != null && bonusesArrow != null)
		{
			bonusesHeader.Click += (s, o) =>
			{
				// The arrow turns by the negation of HideBonusesDetails as read when the click
				// fires.
				DroidAnimation.RotateArrow(bonusesArrow, !ViewModel.HideBonusesDetails);
			};
		}


		var accrualsHeader = view.FindViewById<CardView>(Resource.Id.purchase_history_accruals_card_view);
		var accrualsArrow = view.FindViewById<ImageView>(Resource.Id.purchase_history_accruals_arrow);
		if (accrualsHeader != null && accrualsArrow != null)
		{
			accrualsHeader.Click += (s, o) =>
			{
				// Same pattern as the bonuses card, driven by HideAccrualsDetails.
				DroidAnimation.RotateArrow(accrualsArrow, !ViewModel.HideAccrualsDetails);
			};
		}


		var bottomSheetView = view.FindViewById<LinearLayout>(Resource.Id.purchase_history_bottom_sheet_card_view);
		var shadowView = view.FindViewById<View>(Resource.Id.purchase_history_shadow_view);
		if (bottomSheetView != null && shadowView != null)
		{
			var bottomSheetBehavior = BottomSheetBehavior.From(bottomSheetView);
			// The callback fades the shadow as the sheet slides, and tapping the shadow collapses
			// the sheet.
			bottomSheetBehavior.SetBottomSheetCallback(new PurchaseHistoryBottomSheetCallback(shadowView));
			shadowView.Click += (e, s) =>
			{
				bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed;
			};
		}
	}

	protected override void SetView(View view)
	{
		base.SetView(view);

		var recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.purchase_history_recycler_view);
		BindRecyclerView(recyclerView);

		// The layout manager is set after the adapter is attached in BindRecyclerView.
		var layoutManager = new WrapContentLinearLayoutManager(Activity, (int)Orientation.Vertical, false);
		recyclerView.SetLayoutManager(layoutManager);

		// When filtering is off, none of the filter views get handlers.
		if (ViewModel.FilterEnable)
		{
			CreateFilter(view);
		}
	}

	protected virtual void BindRecyclerView(RecyclerEmptyView recyclerView)
	{
		var adapter = CreateRecyclerAdapter();
		var set = this.CreateBindingSet<PurchaseHistoryFragment, IPurchaseHistoryViewModel>();
		set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
		set.Bind(recyclerView).For(v => v.EmptyDataSetProperties).To(vm => vm.EmptyDataSetProperties);
		set.Apply();

		// Tells RecyclerView that content changes do not change the view's own size, so the list
		// can skip relayout of the view itself.
		recyclerView.HasFixedSize = true;
		recyclerView.SetAdapter(adapter);
	}

	private class BonusItemTemplateSelector : MvxTemplateSelector<PurchaseHistoryCellElement>
	{
		/// <summary>
		/// Every view type except 0 uses the same item layout; 0 throws.
		/// </summary>
		public override int GetItemLayoutId(int fromViewType) =>
			fromViewType switch
			{
				0 => throw new ArgumentOutOfRangeException(nameof(fromViewType), fromViewType, null),
				_ => Resource.Layout._template_purchase_history_item
			};

		/// <summary>
		/// Example: a preview element holding a Purchase item with HasPlain false gets 2. A
		/// non-preview element, a null preview item or an unmatched type gets 0, which
		/// GetItemLayoutId rejects. So every bound item must be a preview element of a known type.
		/// </summary>
		protected override int SelectItemViewType(PurchaseHistoryCellElement forItemObject)
		{
			if (forItemObject is not PreviewPurchaseHistoryCellElement previewPurchaseHistory)
			{
				return 0;
			}

			var item = previewPurchaseHistory.PreviewHistoryItem;
			if (item == null)
			{
				return 0;
			}

			return item.Type switch
			{
				PurchaseHistoryItemType.Purchase when item.HasPlain => 1,
				PurchaseHistoryItemType.Purchase when !item.HasPlain => 2,
				PurchaseHistoryItemType.Bonus => 3,
				PurchaseHistoryItemType.Accrual => 4,
				PurchaseHistoryItemType.Redeem => 5,
				_ => 0
			};
		}
	}

	public class PurchaseHistoryBottomSheetCallback : BottomSheetBehavior.BottomSheetCallback
	{
		public View ShadowView { get; set; }

		public PurchaseHistoryBottomSheetCallback(View view) => ShadowView = view;

		/// <summary>
		/// At offset 0.5 the shadow is visible at half opacity. At 0 or below it is hidden.
		/// </summary>
		public override void OnSlide(View bottomSheet, float slideOffset)
		{
			ShadowView.Visibility = slideOffset > 0 ? ViewStates.Visible : ViewStates.Gone;
			ShadowView.Alpha = slideOffset;
		}

		/// <summary>
		/// The shadow is driven by OnSlide alone, so state changes need no handling.
		/// </summary>
		public override void OnStateChanged(View bottomSheet, int newState)
		{
		}
	}
}
