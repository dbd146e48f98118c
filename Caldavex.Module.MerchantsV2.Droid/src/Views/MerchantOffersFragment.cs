/*
 * Shows a merchant's offers as a two-column grid in a bottom sheet. The host passes in the sheet's
 * behavior and a dismiss delegate, either through the constructor or, for the behavior only, later
 * through UpdateBehaviour. SetView prepares the grid and close button, and Binding attaches the
 * adapter to the view model's offers and click command. ShowOffers and HideOffers move the sheet
 * between fully expanded and hidden.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.BottomSheet;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.MerchantsV2.Droid.Adapters;
using Caldavex.Module.MerchantsV2.Interfaces;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
	public class MerchantOffersFragment : BaseFragment<MerchantOffersViewModel>
	{
		private const int ColumnsCount = 2;
		
		private RecyclerView? _offersView;
		private readonly IMerchantOffersPullUpDelegate? _delegate;
		private BottomSheetBehavior? _behavior;

		protected override int FragmentId => Resource.Layout.merchant_v2_offers_view;
		
		public override bool HideToolbar => true;
		
		/// <summary>
		/// The delegate is readonly, so an instance built this way never gets one; only the
		/// behavior can be supplied later through UpdateBehaviour.
		/// </summary>
		public MerchantOffersFragment()
		{
		}

		public MerchantOffersFragment(MerchantViewModel item, IMerchantOffersPullUpDelegate offersDelegate, BottomSheetBehavior behavior)
		{
			ViewModel = (MerchantOffersViewModel)item;
			_behavior = behavior;
			_delegate = offersDelegate;
		}

		public void UpdateBehaviour(BottomSheetBehavior behavior) => _behavior = behavior;
		protected override void SetView(View view)
		{
			base.SetView(view);
			_offersView = view.FindViewById<RecyclerView>(Resource.Id.offers);
			_offersView!.SetLayoutManager(new GridLayoutManager(Context, ColumnsCount));
			// Nested scrolling lets the grid's scrolling work together with the enclosing bottom
			// sheet's drag.
			_offersView!.NestedScrollingEnabled = true;
			view.FindViewById<ImageView>(Resource.Id.closeButton).Click += (_, _) => DismissDetails();
		}

		protected override void Binding(View view)
		{
			var adapter = new OffersRecyclerAdapter((MvvmCross.Platforms.Android.Binding.BindingContext.IMvxAndroidBindingContext)BindingContext);
			// Binding depends on SetView having already found the grid; after Apply, ItemsSource
			// follows vm.Offers and item taps run OfferClickCommand.
			_offersView.SetAdapter(adapter);
			var set = this.CreateBindingSet<MerchantOffersFragment, MerchantOffersViewModel>();
			set  .Bind(adapter)
				.For(v => v.ItemsSource)
				.To(vm => vm.Offers);
			set  .Bind(adapter)
				.For(v => v.ItemClick)
				.To(vm => vm.OfferClickCommand);
			set.Apply();
		}

		/// <summary>
		/// Offers open fully expanded, while details rest half-expanded.
		/// </summary>
		public void ShowOffers() => _behavior.State = BottomSheetBehavior.StateExpanded;

		public void HideOffers()
		{
			// Hideable must be true before the behavior accepts the hidden state.
			_behavior.Hideable = true;
			_behavior.State = BottomSheetBehavior.StateHidden;
		}

		private void DismissDetails() => _delegate!.OnOffersDismiss();
	}
}
