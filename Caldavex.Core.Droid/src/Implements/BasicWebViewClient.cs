/*
 * Drives an Android WebView: it shows a progress dialog from page start to page finish and cancels
 * pages with SSL errors. URL loading goes back into the same view, or, on the older callback, to
 * the view model. RedirectOnNativeWebViewClient instead hands every navigation to the web browser
 * task helper and keeps the WebView from loading it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.Webkit;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Platforms.Android;
using System;

namespace Caldavex.Core.Droid.Implements
{
    public class BasicWebViewClient : WebViewClient
    {
        #region fields

        private ProgressDialog _progressDialog;

        private readonly Context _context;

        private readonly IBaseWebViewModel baseViewModel;

        #endregion

        #region constructors

        /// <summary>
        /// The view model is the top activity's ViewModel only when the activity is an IMvxView
        /// whose model implements IBaseWebViewModel; otherwise it is null.
        /// </summary>
        public BasicWebViewClient(IMvxAndroidCurrentTopActivity topActivity) : this(topActivity.Activity, (topActivity.Activity as MvvmCross.Views.IMvxView)?.ViewModel as IBaseWebViewModel)
        {
        }

        internal BasicWebViewClient(Context context, IBaseWebViewModel baseViewModel)
        {
            _context = context;
            this.baseViewModel = baseViewModel;
        }

        #endregion

        #region overrides

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            ShowProgressDialog();
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            HideProgressDialog();
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            // Cancelling the handler stops the load, so pages with certificate errors never
            // display.
            handler.Cancel();
        }

        public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request)
        {
            // Loads the target in this same view and returns true, so the system does not hand the
            // URL elsewhere.
            view.LoadUrl(request.Url.ToString());
            return true;
        }



        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // The view model decides and can load through the passed view.LoadUrl. With no view
            // model this returns false and the WebView loads the URL itself.
            return this.baseViewModel?.ShouldOverrideUrlLoading(url, view.LoadUrl) ?? false;
        }

        #endregion

        #region methods

        public virtual void ShowProgressDialog()
        {
            // Guards against stacking dialogs when OnPageStarted fires again before the page
            // finishes, as with redirects.
            if (IsShowingProgressDialog)
            {
                return;
            }
            if (_progressDialog == null)
            {
                // Created lazily on the context given at construction, with a localized loading
                // message.
                _progressDialog = new ProgressDialog(_context);
                _progressDialog.SetMessage(Localize.GetText("BasicWebViewClient.LoadingText"));
            }
            _progressDialog.Show();
        }

        public virtual void HideProgressDialog()
        {
            if (IsShowingProgressDialog)
            {
                _progressDialog.Dismiss();
                // Cleared after dismissal, so the next page start builds a new dialog.
                _progressDialog = null;
            }
        }

        protected bool IsShowingProgressDialog => _progressDialog?.IsShowing ?? false;

        #endregion
    }

    public partial class RedirectOnNativeWebViewClient : BasicWebViewClient
    {
        private Lazy<IWebBrowserTaskHelper> _lazyWebBrowserTaskHelper;

        /// <summary>
        /// Opens the link through IWebBrowserTaskHelper with null properties and returns true, so
        /// this WebView does not load it.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            _lazyWebBrowserTaskHelper.Value.ShowWebPage(request.Url.ToString(), null);
            return true;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            _lazyWebBrowserTaskHelper.Value.ShowWebPage(url, null);
            return true;
        }
    }
}
