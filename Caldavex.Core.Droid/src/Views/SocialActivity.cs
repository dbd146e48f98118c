/*
 * Runs a social sign-in page in a WebView. On creation it clears cookies, cache and history, gives
 * the view model commands to show and hide progress, and loads the view model's AuthUri. A nested
 * client passes each navigation decision to the view model, disables the WebView while a page
 * loads and enables it again when loading finishes. Up and back both run the view model's cancel
 * command. For an SSL error, one dialog is shown per certificate, and handlers for that
 * certificate that arrive while it is open are queued and settled together with the first one.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using AndroidX.AppCompat.App;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using AlertDialog = Android.App.AlertDialog;
using System.Collections.Generic;

namespace Caldavex.Core.Droid.Views
{
    /// <summary>
    /// NoHistory drops the activity from the back stack once the user leaves it. SingleTop reuses
    /// an instance already at the top of the stack instead of creating another.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleTop)]
    [Register("caldavex.core.droid.SocialActivity")]
    [MvxViewFor(typeof(Caldavex.Core.ViewModels.Screens.Social.SocialViewModel))]
    public class SocialActivity : BaseActivity<ISocialViewModel>
    {
        private const bool _clearCookieBeforeLogin = true;

        protected override int ViewId => Resource.Layout.social_view;
        private ProgressDialog _progressDialog;
        private WebView _webView;

        /// <summary>
        /// Created on first read with a fixed message and set as not cancelable, so the user cannot
        /// dismiss it. Later reads return the same dialog. The new modifier hides a base member of
        /// the same name.
        /// </summary>
        public new ProgressDialog ProgressDialog
        {
            get
            {
                if (_progressDialog == null)
                {
                    _progressDialog = new ProgressDialog(this);
                    _progressDialog.SetMessage("Please wait...");
                    _progressDialog.SetCancelable(false);
                }

                return _progressDialog;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var actionBar = SupportActionBar;
            if (actionBar != null)
            {
                actionBar.SetHomeButtonEnabled(true);
                actionBar.SetDisplayHomeAsUpEnabled(true);
            }

            // Assigned before the first page loads, so the view model can use them from the first
            // navigation on.
            ViewModel.ShowProgress = new MvxCommand(DoShowProgressCommand);
            ViewModel.HideProgress = new MvxCommand(DoHideProgressCommand);

            // This, together with the cache and history clearing below, makes the sign-in page
            // start with no earlier cookies or cached pages.
            CookieManager.Instance.RemoveAllCookie();

            _webView = FindViewById<WebView>(Resource.Id.social_webView);

            _webView.ClearCache(true);
            _webView.ClearHistory();
            _webView.Settings.JavaScriptEnabled = true;
            // The client holds this activity, so its callbacks can reach the private progress
            // helpers and the navigation check.
            _webView.SetWebViewClient(new Client(this));

            Title = ViewModel?.SocialSettings?.Name;
            _webView.LoadUrl(ViewModel.AuthUri.AbsoluteUri);
        }

        #region Implementation of UI
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // If HideKeyboard returns true, the press is used up without cancelling. The user
                // has to press Up again to cancel.
                if (!this.HideKeyboard())
                {
                    Cancel();
                }
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            // The base implementation runs first and the cancel command runs after it.
            base.OnBackPressed();
            Cancel();
        }

        protected override void OnDestroy()
        {
            try
            {
                // Dismissed so the dialog is not left showing when the activity goes away. Any
                // exception is swallowed so base.OnDestroy still runs.
                if (ProgressDialog != null && ProgressDialog.IsShowing)
                    ProgressDialog.Dismiss();
            }
            catch (Exception)
            {
                //ignore
            }

            base.OnDestroy();
        }

        #endregion

        #region Implementation of ISocialActivity

        protected bool ShouldOverrideUrlLoading(WebView view, string uri)
        {
            // The result goes straight back to the WebView: true stops the WebView from loading
            // the URL itself.
            return ViewModel.ShouldOverrideUrlLoading(uri);
        }

        public void OnPageLoading(string uri)
        {
        }

        public void OnPageLoaded(string url)
        {
        }

        #endregion

        #region Private Helpers

        private void DoShowProgressCommand()
        {
            // Showing progress also navigates the WebView to about:blank, so the sign-in page is
            // gone behind the dialog. A second call while the dialog is showing does nothing.
            if (!ProgressDialog.IsShowing)
            {
                ProgressDialog.Show();
                _webView.LoadUrl("about:blank");
            }
        }

        private void DoHideProgressCommand()
        {
            if (ProgressDialog.IsShowing)
            {
                // Hide keeps the dialog instance, and a later show command reuses it.
                ProgressDialog.Hide();
            }
        }

        private void BeginProgress(string uri)
        {
            // The WebView is disabled while a page loads and re-enabled in EndProgress when the
            // page finishes.
            _webView.Enabled = false;
        }

        private void EndProgress(string uri)
        {
            _webView.Enabled = true;
        }

        private void Cancel()
        {
            (ViewModel as ICancelViewModel)?.CancelCommand?.Execute();
        }
        #endregion

        /// <summary>
        /// Forwards page events to the activity and warns the user once per certificate of SSL
        /// errors; the page with the error is not loaded.
        /// </summary>
        private class Client : WebViewClient
        {
            private readonly SocialActivity _activity;
            /// <summary>
            /// Maps each certificate to the handlers of errors that arrived while that
            /// certificate's dialog was open.
            /// </summary>
            private Dictionary<SslCertificate, List<SslErrorHandler>> _inProgress;
            /// <summary>
            /// Certificates the user chose to continue with; later errors for them are cancelled
            /// without asking.
            /// </summary>
            private HashSet<SslCertificate> _sslContinue;

            public Client(SocialActivity activity)
            {
                _activity = activity;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                return _activity.ShouldOverrideUrlLoading(view, url);
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                _activity.OnPageLoading(url);
                _activity.BeginProgress(url);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                _activity.OnPageLoaded(url);
                _activity.EndProgress(url);
            }

            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
            {
                // Both collections are created together on the first SSL error and share one
                // comparer. Certificates therefore match by subject, issuer and validity dates
                // rather than by object identity.
                if (_sslContinue == null)
                {
                    var comparer = new SslCertificateEqualityComparer();
                    _sslContinue = new HashSet<SslCertificate>(comparer);
                    _inProgress = new Dictionary<SslCertificate, List<SslErrorHandler>>(comparer);
                }

                // Handler for multiple connections
                if (_inProgress.TryGetValue(error.Certificate, out var handlers))
                {
                    handlers.Add(handler);
                    return;
                }

                // Already confirmed this certificate before?
                if (_sslContinue.Contains(error.Certificate))
                {
                    handler.Cancel();
                    return;
                }

                // This is the first connection with attempt with this certificate, create a new handlers list
                _inProgress[error.Certificate] = new List<SslErrorHandler>();

                // The first handler is not added to the queued list; each button settles it
                // directly, after the queued handlers.
                var dlg = new AlertDialog.Builder(_activity);
                dlg.SetTitle("Security warning");
                dlg.SetMessage("There are problems with the security certificate for this site.");

                dlg.SetNegativeButton(
                    "Go back",
                    (sender, args) =>
                    {
                        // Cancels the queued handlers for the certificate, removes its entry, and
                        // then cancels the handler that opened the dialog.
                        UpdateInProgressHandlers(
                            error.Certificate,
                            h => h.Cancel());

                        handler.Cancel();
                    });

                dlg.SetPositiveButton(
                    "Continue",
                    (sender, args) =>
                    {
                        // Recorded first so errors arriving after this choice are cancelled
                        // straight away. A page with an invalid certificate never loads.
                        _sslContinue.Add(error.Certificate);

                        UpdateInProgressHandlers(
                            error.Certificate,
                            h => h.Cancel());

                        handler.Cancel();
                    });

                dlg.Create().Show();
            }

            /// <summary>
            /// Called from both dialog buttons. If the certificate has no entry, nothing runs.
            /// </summary>
            private void UpdateInProgressHandlers(SslCertificate certificate, Action<SslErrorHandler> update)
            {
                if (!_inProgress.TryGetValue(certificate, out var handlers))
                {
                    // Probably not an async ssl-error
                    return;
                }

                foreach (var handler in handlers)
                {
                    update(handler);
                }

                // The list is emptied and its key removed, so later errors for this certificate are
                // handled afresh.
                handlers.Clear();
                _inProgress.Remove(certificate);
            }

            private class SslCertificateEqualityComparer : IEqualityComparer<SslCertificate>
            {
                /// <summary>
                /// Two certificates are equal when subject name, issuer name and both validity
                /// dates all match. A null x is never equal to anything.
                /// </summary>
                public bool Equals(SslCertificate x, SslCertificate y)
                {
                    return x != null
                           && Equals(x.IssuedTo, y.IssuedTo)
                           && Equals(x.IssuedBy, y.IssuedBy)
                           && x.ValidNotBeforeDate.Equals(y.ValidNotBeforeDate)
                           && x.ValidNotAfterDate.Equals(y.ValidNotAfterDate);
                }

                public int GetHashCode(SslCertificate obj)
                {
                    // Combines the same four fields that Equals compares, so certificates that are
                    // equal get equal hashes. With field hashes a, b, c and d the result is
                    // ((a*397 ^ b)*397 ^ c)*397 ^ d.
                    return ((GetHashCode(obj.IssuedTo) * 397
                           ^ GetHashCode(obj.IssuedBy)) * 397
                           ^ obj.ValidNotBeforeDate.GetHashCode()) * 397
                           ^ obj.ValidNotAfterDate.GetHashCode();
                }

                private bool Equals(SslCertificate.DName x, SslCertificate.DName y)
                {
                    if (x == y) return true;
                    if (x == null || y == null) return false;
                    // Distinguished names are compared by their string form. The same reference,
                    // including two nulls, counts as equal; a single null counts as unequal.
                    return x.GetDName().Equals(y.GetDName());
                }

                private static int GetHashCode(SslCertificate.DName dname)
                {
                    // The hash comes from the same string that the DName Equals overload compares,
                    // which keeps the two consistent.
                    return dname.GetDName().GetHashCode();
                }
            }
        }
    }
}
