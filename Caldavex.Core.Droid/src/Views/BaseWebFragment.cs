/*
 * Shows a web page inside a fragment. The WebView is set up when the view is created, and the view
 * model's ContentUri is loaded with its AdditionalHeaders. By default loading happens right away
 * in InitSettings. When LoadFromTabFragment is true, loading waits for ViewDidAppear, which runs
 * once the fragment is both started and marked visible. OnStart and the UserVisibleHint setter set
 * those two flags in whichever order they arrive. When IsClearCache is true, cookies are cleared
 * in OnCreate, before any page loads.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using AndroidBuild = Android.OS.Build;

namespace Caldavex.Core.Droid.Views
{
    public class BaseWebFragment<TViewModel> : BaseFragment<TViewModel>
        where TViewModel : class, IBaseWebViewModel
    {
        private WebView _webView;
        private bool _isStarted;
        private bool _isVisible;

        /// <summary>
        /// Tab pagers set this hint when a page becomes current. A hint of true that arrives before
        /// OnStart only records visibility, and OnStart then triggers the load.
        /// </summary>
        public override bool UserVisibleHint
        {
            get => base.UserVisibleHint;
            set
            {
                base.UserVisibleHint = value;
                _isVisible = value;
                // _isStarted is never reset, so each later hint of true calls ViewDidAppear again.
                // With LoadFromTabFragment on, returning to the tab reloads the page.
                if (_isStarted && _isVisible)
                {
                    ViewDidAppear();
                }
            }
        }

        protected WebView WebView => _webView;

        protected override int FragmentId => Resource.Layout.base_web_view;
        protected virtual int WebViewId => Resource.Id.base_webview_view;

        protected virtual bool IsClearCache => false;

        protected virtual bool LoadFromTabFragment => false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (IsClearCache)
            {
                ClearCookie(Activity);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // WebViewId lets a subclass point to a different WebView in its own layout.
            var webView = view.FindViewById<WebView>(WebViewId);

            InitSettings(webView);

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            _isStarted = true;
            if (_isStarted && _isVisible)
            {
                ViewDidAppear();
            }
        }

        public void ViewDidAppear()
        {
            if (LoadFromTabFragment)
            {
                LoadUrl();
            }
        }

        /// <summary>
        /// Stores the WebView in the field that LoadUrl reads. LoadUrl does nothing until this
        /// method has run.
        /// </summary>
        protected virtual void InitSettings(WebView webView)
        {
            _webView = webView;
            _webView.SetWebViewClient(CreateWebViewClient());
            _webView.SetInitialScale(1);

            var settings = webView.Settings;

            settings.JavaScriptEnabled    = true;
            settings.DomStorageEnabled    = true;
            settings.UseWideViewPort      = true;
            settings.LoadWithOverviewMode = true;
            settings.DefaultZoom          = WebSettings.ZoomDensity.Far;
            settings.CacheMode            = CacheModes.Default;
            // Fragments outside tabs load here at once; tab fragments wait for ViewDidAppear.
            if (!LoadFromTabFragment)
            {
                LoadUrl();
            }
        }

        protected virtual WebViewClient CreateWebViewClient()
        {
            if (!Mvx.IoCProvider.TryResolve<WebViewClient>(out var webViewClient))
            {
                webViewClient = new BasicWebViewClient(Activity, ViewModel);
            }

            return webViewClient;
        }


        protected virtual void LoadUrl()
        {
            // Skipped silently when the view, the view model or ContentUri is missing, for example
            // when a visibility hint arrives before the view exists.
            if (_webView != null && ViewModel != null && ViewModel.ContentUri != null)
            {
                _webView.LoadUrl(ViewModel.ContentUri.AbsoluteUri, ViewModel.AdditionalHeaders);
            }
        }

        private static void ClearCookie(Android.Content.Context context)
        {
            var cookieManager = CookieManager.Instance;

            // On API 21 and newer, CookieManager removes cookies itself, with no completion
            // callback. Older versions need a CookieSyncManager started around the synchronous
            // removal calls.
            if (AndroidBuild.VERSION.SdkInt  >= BuildVersionCodes.Lollipop)
            {
                cookieManager.Flush();
                cookieManager.RemoveAllCookies(null);
                cookieManager.RemoveSessionCookies(null);
            }
            else
            {
                var sync = CookieSyncManager.CreateInstance(context);
                sync.StartSync();
                cookieManager.RemoveAllCookie();
                cookieManager.RemoveSessionCookie();
                sync.StopSync();
            }
        }
    }
}
