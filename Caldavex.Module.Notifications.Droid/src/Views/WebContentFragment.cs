/*
 * Shows the view model's ContentUri in an Android WebView with pull-to-refresh. OnCreateView finds
 * the WebView and passes it to InitSettings. InitSettings stores it in _webView, installs a
 * client, turns on JavaScript, DOM storage and wide-viewport zoom, then loads the URL. The client
 * comes from the MvvmCross IoC container when one is registered. Otherwise a nested client sets
 * the view model's IsLoading flag as pages start and finish. A swipe reloads the page only when a
 * URI is set.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using AndroidX.SwipeRefreshLayout.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Notifications.ViewModels;
using Caldavex.Module.Notifications.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Notifications.Droid.Views
{
    /// <summary>
    /// Maps WebContentViewModel to this fragment for MvvmCross, while the fragment itself is typed
    /// against the interface.
    /// </summary>
    [MvxViewFor(typeof(WebContentViewModel))]
    public class WebContentFragment : BaseFragment<IWebContentViewModel>
    {
        protected override int FragmentId => Resource.Layout.notifications_web_view;

        protected int WebViewId => Resource.Id.base_webview_view;

        /// <summary>
        /// Null until InitSettings runs, which is why the refresh handler and LoadUrl both check
        /// it.
        /// </summary>
        private WebView _webView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var webView = view.FindViewById<WebView>(WebViewId);
            InitSettings(webView);

            var swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.notifications_webcontent_swiperefreshlayout);
            swipeRefreshLayout.Refresh += (o, s) =>
            {
                if (_webView != null && ViewModel != null && ViewModel.ContentUri != null)
                {
                    _webView.Reload();
                }
                // Refreshing is cleared even when no reload happens, so the spinner does not stay
                // on screen.
                swipeRefreshLayout.Refreshing = false;
            };

            return view;
        }

        protected virtual void InitSettings(WebView webView)
        {
            _webView = webView;

            _webView.SetWebViewClient(CreateWebViewClient());
            _webView.SetInitialScale(1);

            var webSettings = webView.Settings;
            webSettings.JavaScriptEnabled = true;
            webSettings.DomStorageEnabled = true;
            webSettings.UseWideViewPort = true;
            webSettings.LoadWithOverviewMode = true;
            webSettings.DefaultZoom = WebSettings.ZoomDensity.Far;
            webSettings.CacheMode = CacheModes.Default;

            // The URL loads last, after the client and settings are in place, so the client sees
            // the first page start.
            LoadUrl();
        }

        protected virtual WebViewClient CreateWebViewClient()
        {
            // With a registered WebViewClient, the IsLoading updates from WebWithLoaderViewClient
            // do not happen.
            if (!Mvx.IoCProvider.TryResolve<WebViewClient>(out var webViewClient))
                webViewClient = new WebWithLoaderViewClient(Activity, ViewModel);

            return webViewClient;
        }

        protected virtual void LoadUrl()
        {
            if (_webView != null && ViewModel != null && ViewModel.ContentUri != null)
            {
                _webView.LoadUrl(ViewModel.ContentUri.AbsoluteUri);
            }
        }

        public class WebWithLoaderViewClient : WebViewClient
        {
            readonly Context context;
            readonly IWebContentViewModel baseViewModel;

            internal WebWithLoaderViewClient(Context context, IWebContentViewModel baseViewModel)
            {
                this.context = context;
                this.baseViewModel = baseViewModel;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                // A null view model simply skips the loading flag.
                if (baseViewModel != null)
                    baseViewModel.IsLoading = true;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                if (baseViewModel != null)
                    baseViewModel.IsLoading = false;
            }
        }
    }
}
