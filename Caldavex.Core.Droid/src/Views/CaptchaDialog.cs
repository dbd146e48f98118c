using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Webkit;
using AndroidX.Fragment.App;

namespace Caldavex.Core.Droid.Views
{
    public class CaptchaDialog : global::AndroidX.Fragment.App.DialogFragment
    {
        private readonly string _captchaUrl;
        private readonly Action<string> _onErrorAction;
        private readonly Action<string> _onFinishAction;

        private bool _finished;

        public CaptchaDialog(string captchaUrl, Action<string> onFinishAction, Action<string> onErrorAction = null)
        {
            _captchaUrl = captchaUrl;
            _onFinishAction = onFinishAction;
            _onErrorAction = onErrorAction;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = new Dialog(Activity, global::Android.Resource.Style.ThemeBlackNoTitleBarFullscreen);
            dialog.SetContentView(Resource.Layout.captcha_view);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            var webView = dialog.FindViewById<WebView>(Resource.Id.captcha_web_view);
            webView.Settings.JavaScriptEnabled = true;
            // CanRecaptchaExecute is handed over as a delegate, so each page start the client sees
            // feeds back into this dialog's state.
            webView.SetWebViewClient(new CaptchaWebViewClient(CanRecaptchaExecute));
            webView.LoadUrl(_captchaUrl);
            webView.SetBackgroundColor(Color.Transparent);
            return dialog;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            if (!_finished)
                _onErrorAction?.Invoke("Captcha Dismissed");
        }

        private bool CanRecaptchaExecute(string url)
        {
            if (!url.StartsWith("recaptcha://", StringComparison.InvariantCulture))
                return true;


            var answer = url
                .Replace("recaptcha://", "")
                .Split('=');

            if (answer.Length > 1)
            {
                // An unknown key also marks the dialog finished, yet does not dismiss it.
                _finished = true;
                switch (answer[0])
                {
                    case "token":
                        _onFinishAction?.Invoke(answer[1]);
                        Dismiss();
                        break;
                    case "error":
                        _onErrorAction?.Invoke("Captcha Error");
                        Dismiss();
                        break;
                    case "reason":
                        _onErrorAction?.Invoke("Captcha Error");
                        Dismiss();
                        break;
                }
            }

            return false;
        }

        private class CaptchaWebViewClient : WebViewClient
        {
            private readonly Func<string, bool> _check;

            public CaptchaWebViewClient(Func<string, bool> check)
            {
                _check = check;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // The loaded page must define a global execute() function; it is called after
                // every page finish.
                view.EvaluateJavascript("execute();", null);
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                if (_check(url))
                    base.OnPageStarted(view, url, favicon);
            }
        }
    }
}
