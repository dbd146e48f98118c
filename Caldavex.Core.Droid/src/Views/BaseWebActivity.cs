/*
 * Shows a web page full screen. After creation it finds the WebView in its layout and sets a
 * client plus zoom and cache options. It also enables JavaScript and DOM storage, then loads the
 * view model's ContentUri. The WebViewClient comes from the IoC container when one is registered,
 * and otherwise is a BasicWebViewClient tied to this activity and view model. Back presses go to
 * the view model's cancel command.
 */
using Android.OS;
using Android.Webkit;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;

namespace Caldavex.Core.Droid.Views
{
    public class BaseWebActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : class, IBaseWebViewModel
    {
        private WebView webView;

        protected override int ViewId => Resource.Layout.base_web_view;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            webView = FindViewById<WebView>(Resource.Id.base_webview_view);
            if (webView != null)
            {
                InitSettings(webView);
            }

        }

        /// <summary>
        /// Ends by loading ContentUri, so the view model must have it set by the time OnCreate
        /// runs. An initial scale of 1 together with overview mode and Far zoom opens the page
        /// zoomed out to the screen width.
        /// </summary>
        protected void InitSettings(WebView wv)
        {
            webView.SetWebViewClient(CreateWebViewClient());
            webView.SetInitialScale(1);

            var settings = wv.Settings;

            settings.JavaScriptEnabled  = true;
            settings.DomStorageEnabled  = true;
            settings.UseWideViewPort    = true;
            settings.LoadWithOverviewMode = true;
            settings.DefaultZoom        = WebSettings.ZoomDensity.Far;
            settings.CacheMode          = CacheModes.Default; 

            webView.LoadUrl(ViewModel.ContentUri.AbsoluteUri);
        }

        protected WebViewClient CreateWebViewClient()
        {
            if (!Mvx.IoCProvider.TryResolve<WebViewClient>(out var webViewClient))
            {
                webViewClient = new BasicWebViewClient(this, ViewModel);
            }

            return webViewClient;
        }

        /// <summary>
        /// base.OnBackPressed is not called. The activity closes only if the cancel command closes
        /// it, and a view model that is not an ICancelViewModel makes back do nothing.
        /// </summary>
        public override void OnBackPressed()
        {
            (ViewModel as ICancelViewModel)?.CancelCommand.Execute();
        }
    }
}
