/*
 * Shows a merchant's details as an overlay on a map, building one of two layouts depending on
 * ShouldShowStocks. SetView picks a container and template, inflates the template with bindings,
 * then either attaches a divided recycler list or fills in an HTML description. It also tints a
 * status indicator and takes focus so it can catch the Back key. Releasing Back raises
 * CloseRequested, and the host subscribed to that event decides how to dismiss the overlay.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Merchants.Extensions;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Module.Merchants.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using static MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter;
using System;
using MvvmCross.DroidX.RecyclerView;
using Android.Content.Res;
using Android.Graphics;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;

namespace Caldavex.Module.Merchants.Droid.Views
{
    [Android.Runtime.Register("MerchantsMapOverlayFragment")]
    public class MerchantsMapOverlayFragment : BaseFragment<MerchantViewModel>
    {
        public MerchantsMapOverlayFragment()
        {
        }

        protected MerchantsMapOverlayFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.merchants_map_overlay_view;

        public override string Title { get; set; }

        public bool ShouldShowStocks { get; set; }

        public event EventHandler CloseRequested;

        protected override void SetView(View view)
        {
            base.SetView(view);
            // ShouldShowStocks is read only while the view is built, so it must be set before
            // SetView runs; changing it later leaves the layout as it is.
            var container = ShouldShowStocks ? view.FindViewById<LinearLayout>(Resource.Id.merchants_map_overlay_layout_with_stocks)
            : view.FindViewById<LinearLayout>(Resource.Id.merchants_map_overlay_layout);
             var template = ShouldShowStocks ? Resource.Layout._template_merchants_with_stocks_map_item : Resource.Layout._template_merchants_without_stocks_map_item;
            var innerView = this.BindingInflate(template, container);

            if (ShouldShowStocks)
            {
                var stockList = innerView.FindViewById<RecyclerEmptyView>(Resource.Id.merchants_stocks_map_list_recycler);
                stockList.Adapter = new MerchantsOverlayRecyclerAdapter((IMvxAndroidBindingContext)BindingContext);
                stockList.AddItemDecoration(new SimpleDividerItemDecoration(Activity));
            }
            else
            {
                // An empty or null description leaves the information TextView with whatever text
                // the template gives it.
                if (!string.IsNullOrEmpty(ViewModel.Entity.Description))
                {
                    BindDescription(innerView.FindViewById<TextView>(Resource.Id.merchants_textview_information));
                }
            }
            // Green when GetWorkTimeStatus returns true, orange when it returns false.
            innerView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.merchants_indicator).BackgroundTintList = ViewModel.GetWorkTimeStatus() ? ColorStateList.ValueOf(Color.Rgb(0, 187, 0))
            : ColorStateList.ValueOf(Color.Rgb(255, 87, 34));

            // Without focus the root view gets no key events, and the Back handler would never
            // run.
            view.FocusableInTouchMode = true;
            view.RequestFocus();
            view.KeyPress += ViewOnKeyPress;

            ViewModel?.ShowRelatedStocks();
        }

        /// <summary>
        /// Parses the view model's HTML in compact mode; virtual so a subclass can bind the
        /// description differently.
        /// </summary>
        public virtual void BindDescription(TextView description) => description.TextFormatted = HtmlCompat.FromHtml(ViewModel.HtmlDescription(), HtmlCompat.FromHtmlModeCompact);

        /// <summary>
        /// Left empty because the bindings come from the template inflated in SetView.
        /// </summary>
        protected override void Binding(View view)
        {
        }

        protected virtual void OnCloseRequested()
        {
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        private void ViewOnKeyPress(object sender, View.KeyEventArgs keyEventArgs)
        {
            // Back is marked handled on both down and up so nothing else acts on it, while other
            // keys pass through unhandled.
            keyEventArgs.Handled = false;
            if (keyEventArgs.KeyCode == Keycode.Back)
            {
                keyEventArgs.Handled = true;
                // Raising the event only on key up means one press closes the overlay once, not
                // twice.
                if (keyEventArgs.Event?.Action == KeyEventActions.Up)
                {
                    OnCloseRequested();
                }
            }
        }

        /// <summary>
        /// Adds nothing to MvxRecyclerAdapter; it only takes the fragment's binding context.
        /// </summary>
        private class MerchantsOverlayRecyclerAdapter : MvxRecyclerAdapter
        {
            public MerchantsOverlayRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }
        }
    }
}
