/*
 * Shows a merchant's details in a bottom sheet: the HTML description, an open-hours indicator
 * tinted from WorkTimeStatus, and a horizontal list of offers bound to the view model. The host
 * passes in the sheet's BottomSheetBehavior through UpdateBehaviour and sets Delegate. ShowDetails
 * and HideDetails change the sheet's state. The close and show-offers buttons hand control back to
 * the delegate. SetView finds the views and sets up the layout, and Binding then attaches the
 * offers adapter to the list that SetView found.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.BottomSheet;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.ViewModels;
using Caldavex.Module.MerchantsV2.Droid.Adapters;
using Caldavex.Module.MerchantsV2.Interfaces;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Base;
using System;
using Android.Text;
using AndroidX.Core.Text;
using Object = Java.Lang.Object;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
    [Register("MerchantDetailsFragment")]
    public class MerchantDetailsFragment : BaseFragment<MerchantDetailsViewModel>
    {
        
        private TextView _descriptionLabel;
        private TextView _showOffersButton;
        private RecyclerView _offersCollection;
        public IMerchantDetailsPullUpDelegate? Delegate { get; set; }

        /// <summary>
        /// Keeps the title to one line while the sheet is collapsed and allows two lines in every
        /// other state; sliding is ignored.
        /// </summary>
        private class TitleBehaviourCallback : BottomSheetBehavior.BottomSheetCallback
        {
            protected readonly TextView _textView;
            
            public TitleBehaviourCallback(TextView view) : base()
            {
                _textView = view;
            }
            public override void OnSlide(View bottomSheet, float newState) { }

            public override void OnStateChanged(View p0, int p1) =>  _textView.SetMaxLines(p1 == BottomSheetBehavior.StateCollapsed ? 1 : 2);
        }
        
        /// <summary>
        /// Must be set, normally through UpdateBehaviour, before SetView runs for the title
        /// callback to be attached, and before ShowDetails or HideDetails, which use it without a
        /// null check.
        /// </summary>
        public BottomSheetBehavior Behavior { get; set; }
        
        protected override int FragmentId => Resource.Layout.merchant_v2_details_view;

        public override bool HideToolbar => true;
        
        public void UpdateBehaviour(BottomSheetBehavior behavior) => Behavior = behavior;

        protected override void SetView(View view)
        {
            base.SetView(view);
			
			_descriptionLabel = view.FindViewById<TextView>(Resource.Id.descriptionLabel);
			_showOffersButton = view.FindViewById<TextView>(Resource.Id.showOffersButton);
			_offersCollection = view.FindViewById<RecyclerView>(Resource.Id.offersCollectionView);
			
			view.FindViewById<ImageView>(Resource.Id.closeButton).Click += (_, _) => DismissDetails();
			_showOffersButton.Click += (_, _) =>
			{
				// The delegate is read once, so a tap while no delegate is set does nothing.
				var self = Delegate; 
				self?.ShowOffers(ViewModel.Entity);
			};
            // Offers scroll sideways in a single row.
            _offersCollection.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));

            SetDescription();

            var indicator = view.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.openIndicator);
            // The indicator takes one fixed tint when WorkTimeStatus is true and a different one
            // when it is false.
            indicator.BackgroundTintList = ViewModel.WorkTimeStatus ? Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Rgb(0,187,0)) : Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Rgb(255,87,34));
            var title = view.FindViewById<TextView>(Resource.Id.title);
            // The callback is attached only when there is work-time text and the behavior was
            // supplied before this view was built; otherwise the title's line count never changes
            // with the sheet state.
            if (!string.IsNullOrEmpty(ViewModel.WorkTimeOrEverydayText) && Behavior != null && title != null)
            {
                Behavior.AddBottomSheetCallback(new TitleBehaviourCallback(title));
            }
        }

        protected override void Binding(View view)
        {
            base.Binding(view);
            // The adapter is built on this fragment's own binding context; after Apply its
            // ItemsSource follows vm.Offers and item taps run OfferClickCommand.
            var adapter = new OffersDetailsRecyclerAdapter((MvvmCross.Platforms.Android.Binding.BindingContext.IMvxAndroidBindingContext)BindingContext);
            _offersCollection.SetAdapter(adapter);
            var set = this.CreateBindingSet<MerchantDetailsFragment, MerchantDetailsViewModel>();
            set  .Bind(adapter)
                .For(v => v.ItemsSource)
                .To(vm => vm.Offers);
            set  .Bind(adapter)
                .For(v => v.ItemClick)
                .To(vm => vm.OfferClickCommand);
            set.Apply();
        }

        private void SetDescription()
        {
#pragma warning disable CS0618
            // Compact mode separates block-level HTML elements with a single line break rather
            // than a blank line.
            _descriptionLabel.TextFormatted = HtmlCompat.FromHtml(ViewModel.HtmlDescription, HtmlCompat.FromHtmlModeCompact);
#pragma warning restore CS0618
        }
        
        public void ShowDetails()
        {
            // Half-expanded is the resting position for details; Hideable is then cleared so the
            // user cannot swipe the sheet away.
            Behavior.State = BottomSheetBehavior.StateHalfExpanded;
            Behavior.Hideable = false;
        }

        public void HideDetails()
        {
            // Hideable is set first because the behavior does not accept the hidden state while
            // the sheet is not hideable.
            Behavior.Hideable = true;
            Behavior.State = BottomSheetBehavior.StateHidden;
        }

        /// <summary>
        /// Hiding or removing the sheet is left to the host, and Delegate must be set before the
        /// close button is tapped.
        /// </summary>
        public void DismissDetails() => Delegate!.OnDetailDismiss();
    }
}
