/*
 * Loads a bound string into a WebView, either as a URL or as an HTML fragment.
 */
using System;
using Android.Webkit;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class WebViewLoadContentTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "Content";

        public WebViewLoadContentTargetBinding(WebView webView)
            : base(webView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        protected WebView WebView
        {
            get { return Target as WebView; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var html = (string)value;

            var webView = WebView;

            // Null or empty content, or a view that is no longer available, leaves the page
            // unchanged.
            if (string.IsNullOrEmpty(html) || webView == null)
            {
                return;
            }

            if (IsUrl(html))
            {
                webView.LoadUrl(html);
            }
            else
            {
                // Fragments are wrapped with a device-width viewport and word wrapping, then
                // loaded with no base URL, so relative links have nothing to resolve against.
                webView.LoadDataWithBaseURL(null, "<head><meta name='viewport' content='width=device-width'/><body style='word-wrap:break-word;'>" + html + "</body></head>", "text/html", "UTF-8", null);
            }
        }

        private static bool IsUrl(string data)
        {
            // Case-sensitive prefix check: anything starting with "http" counts as a URL, so a
            // value starting with "HTTP" is loaded as HTML.
            return data.StartsWith("http", StringComparison.Ordinal);
        }
    }
}
