/*
 * Profile card screen. When the view is set up, it stores the scroll view, replaces both recycler
 * adapters with load-on-demand ones bound to the view model, routes bar and QR code taps to a
 * full-brightness dialog, and attaches logo images. The activity's app bar is looked up by
 * resource name and cached. On start, the bar's elevation is saved and zeroed, and it comes back
 * only while the scroll view is away from the top. Pause and stop restore the saved elevation.
 */
using System;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ConstraintLayout.Widget;
using Google.Android.Material.AppBar;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Resource = Caldavex.Module.Profile.Droid.Resource;

namespace Caldavex.Module.Profile.Droid.Views.Card
{
    [Android.Runtime.Register("ProfileCardFragment")]
    public class ProfileCardFragment : BaseFragment<IProfileCardViewModel>
    {
        /// <summary>
        /// Elevation the app bar had before this fragment flattened it. It is reused on scroll and
        /// restored on pause and stop.
        /// </summary>
        float _oldAppBarElevation;
        AppBarLayout _appBarLayout;
        protected override int FragmentId => Resource.Layout.profile_card_view;

        /// <summary>
        /// Found through the current top activity by the id name main_appBarLayout and cached. If
        /// there is no activity, the result is null, nothing is cached, and the lookup runs again
        /// on the next access.
        /// </summary>
        protected AppBarLayout AppBarLayout => _appBarLayout ?? (_appBarLayout = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity?.FindViewById<AppBarLayout>(Resources.GetIdentifier("main_appBarLayout", "id", Context.PackageName)));
        NestedScrollView _nestedScrollView { get; set; }

        protected override void SetView(View view)
        {
            base.SetView(view);
            // Kept for ControlShadowAppBar, which OnStart calls with this field.
            _nestedScrollView = view.FindViewById<NestedScrollView>(Resource.Id.profile_card_nested_scroll_view);
            CreateCurrencyAdapter(view);
            CreateStatusAdapter(view);
            AddBarQRCode(view);
            SetImages(view);
        }

        /// <summary>
        /// Each logo is attached only when its view exists and its image model has a FileId.
        /// Otherwise the view keeps whatever the layout gave it.
        /// </summary>
        protected virtual void SetImages(View view)
        {
            var smallLogoImageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.profile_card_logo_image_view);
            var largeLogoImageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.card_imageView);

            if (smallLogoImageView != null && (ViewModel.SmallCardLogoImageModel?.FileId.HasValue ?? false))
                smallLogoImageView.AttachImage(ViewModel.SmallCardLogoImageModel);

            if (largeLogoImageView != null && (ViewModel.BackgroundCardLogoImageModel?.FileId.HasValue ?? false))
                largeLogoImageView.AttachImage(ViewModel.BackgroundCardLogoImageModel);
        }

        protected virtual void CreateCurrencyAdapter(View view)
        {
            var currencyRecyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.profile_card_currency_recycler_view);

            // Swaps the layout's adapter for a load-on-demand one. It copies the template selector
            // and current items so rows render the same way before the binding below supplies
            // items.
            var adapter = new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = ((MvxRecyclerAdapter)currencyRecyclerView.Adapter).ItemTemplateSelector,
                ItemsSource = ((MvxRecyclerAdapter)currencyRecyclerView.Adapter).ItemsSource
            };

            // The span count of 2 must match the two-column GridLayoutManager below. Change both
            // together.
            var itemDecoration = new GridSpacingItemDecoration(spanCount: 2, spacingPx: 0, includeEdge: true)
            {
                EqualSpace = true
            };

            var glm = new GridLayoutManager(Activity, 2);

            var set = this.CreateBindingSet<ProfileCardFragment, IProfileCardViewModel>();
            // After binding, CurrencyItems on the view model replaces the items copied from the
            // old adapter.
            set.Bind(adapter)
                .For(v => v.ItemsSource)
                .To(vm => vm.CurrencyItems);
            set.Apply();

            currencyRecyclerView.SetLayoutManager(glm);
            currencyRecyclerView.AddItemDecoration(itemDecoration);
            currencyRecyclerView.SetAdapter(adapter);
        }

        protected virtual void CreateStatusAdapter(View view)
        {
            var statusRecyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.profile_card_status_recycler_view);

            // Same swap as the currency list: the template selector and items are copied from the
            // adapter defined in the layout.
            var adapter = new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = ((MvxRecyclerAdapter)statusRecyclerView.Adapter).ItemTemplateSelector,
                ItemsSource = ((MvxRecyclerAdapter)statusRecyclerView.Adapter).ItemsSource
            };

            var set = this.CreateBindingSet<ProfileCardFragment, IProfileCardViewModel>();
            set.Bind(adapter)
                    .For(v => v.ItemsSource)
                    .To(vm => vm.Items);

            // Row taps go to ItemClickCommand. The currency list has no click binding.
            set.Bind(adapter)
                .For(v => v.ItemClick)
                .To(vm => vm.ItemClickCommand);
            set.Apply();

            statusRecyclerView.SetAdapter(adapter);

            // Status rows stack in a single vertical column.
            var llm = new LinearLayoutManager(this.Activity);
            statusRecyclerView.SetLayoutManager(llm);
        }

        protected virtual void AddBarQRCode(View view)
        {
            // Both layouts share one click handler. Either may be missing from a given layout, so
            // each is checked for null.
            var barcodeLL = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.profile_barcode_layout);
            var qrcodeLL = view.FindViewById<ConstraintLayout>(Resource.Id.profile_qrcode_layout);

            if (barcodeLL != null)
                barcodeLL.Click += BarQRCodeClickEvent;

            if (qrcodeLL != null)
                qrcodeLL.Click += BarQRCodeClickEvent;
        }

        protected void BarQRCodeClickEvent(object o, EventArgs eventArgs)
        {
            // Casts the view model to IBarQRCodeViewModel. When ShowQrCodeError is true, no dialog
            // opens.
            if (((IBarQRCodeViewModel)ViewModel).ShowQrCodeError)
                return;

            // The numeric argument is passed as the builder's theme.
            var dialogBuilder = new AlertDialog.Builder(Context, 16973838);
            // Inflated through the fragment's binding context, so the dialog content binds to the
            // same view model.
            var dialogView = (ViewGroup)this.BindingInflate(Resource.Layout._include_bar_qr_code_layout, null, false);
            var constraintView = dialogView.FindViewById<ConstraintLayout>(Resource.Id.qr_bar_code_constrain_layout);

            dialogBuilder.SetView(dialogView);
            var alertDialog = dialogBuilder.Create();

            // A tap anywhere on the dialog's constraint layout cancels the dialog.
            constraintView.Click += (s, e) =>
            {
                alertDialog.Cancel();
            };

            alertDialog.Show();
            // Brightness is changed on the dialog's own window, not the activity's, after Show has
            // created it.
            SetHighBrightness(alertDialog.Window);
        }

        /// <summary>
        /// Copies the window's existing attributes, sets ScreenBrightness to 1 (full brightness),
        /// and assigns them back. A fresh params object on its own would drop the window's other
        /// attributes.
        /// </summary>
        void SetHighBrightness(Android.Views.Window window)
        {
            var layoutParams = new WindowManagerLayoutParams();
            layoutParams.CopyFrom(window.Attributes);
            layoutParams.ScreenBrightness = 1F;
            window.Attributes = layoutParams;
        }

        /// <summary>
        /// With no scroll view, it returns and leaves the bar unchanged. Otherwise every scroll
        /// change sets the elevation to 0 at ScrollY 0 and to the saved value at any other
        /// position; for example, scrolling to 120 brings the shadow back and returning to 0
        /// removes it.
        /// </summary>
        protected virtual void ControlShadowAppBar(NestedScrollView nestedScroll)
        {
            if (nestedScroll == null)
                return;

            // The elevation must be saved before it is zeroed. In the reverse order 0 would be
            // stored, and the shadow could never return.
            _oldAppBarElevation = AppBarLayout.Elevation;
            AppBarLayout.Elevation = 0f;

            nestedScroll.ScrollChange += (o, s) =>
            {
                AppBarLayout.Elevation = nestedScroll.ScrollY == 0 ? 0f : _oldAppBarElevation;
            };
        }

        public override void OnStart()
        {
            // Runs on every start, so the elevation is read again and zeroed each time the screen
            // comes back.
            ControlShadowAppBar(_nestedScrollView);
            base.OnStart();
        }

        public override void OnPause()
        {
            // Puts the saved elevation back so the shared app bar does not stay flat after leaving
            // this screen.
            AppBarLayout.Elevation = _oldAppBarElevation;
            base.OnPause();
        }

        public override void OnStop()
        {
            // Repeats the restore done in OnPause, so the saved value is set again here.
            AppBarLayout.Elevation = _oldAppBarElevation;
            base.OnStop();
        }
    }
}
