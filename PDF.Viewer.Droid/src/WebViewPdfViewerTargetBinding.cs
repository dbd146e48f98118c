/*
 * Binds a string property to an Android WebView so that the PDF it names is shown in the bundled
 * pdf.js viewer page. The constructor configures the WebView once, and SetValueImpl then routes
 * each bound value: a blank value clears the view, a value starting with http is downloaded to a
 * temp file first, and anything else is treated as an asset path. Errors while setting a value are
 * logged as warnings rather than thrown.
 */
using System;
using System.IO;
using System.Net;
using Android.Webkit;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Exceptions;
using MvvmCross.Platforms.Android.Binding.Target;

namespace PDF.Viewer.Droid
{
    public class WebViewPdfViewerTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "Pdf";
        
        private ILogger _logger;

        /// <summary>
        /// The logger is resolved from the MvvmCross IoC container on first use and then cached.
        /// </summary>
        private ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>()
            .CreateLogger(GetType().Name));

        public WebViewPdfViewerTargetBinding(WebView webView)
            : base(webView)
        {
            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowContentAccess = true;
            // File URL access lets the viewer page read local PDFs, while universal access from
            // file URLs stays off.
            webView.Settings.AllowFileAccessFromFileURLs = true;
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            // The pdf.js viewer needs JavaScript to render.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.BuiltInZoomControls = true;
            webView.SetWebChromeClient(new WebChromeClient());
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            try
            {
                var webView = (WebView)target;
                var file = (string)value;
                    
                if (string.IsNullOrWhiteSpace(file))
                {
                    webView.LoadUrl(null);
                }
                else if (file.StartsWith("http", StringComparison.Ordinal))
                {
                    // The ordinal "http" prefix check also matches https URLs.
                    DownloadFileAndSetToWebView(webView, file);
                }
                else
                {
                    webView.LoadUrl($"file:///android_asset/pdfjs/web/viewer.html?file={$"file:///android_asset/{WebUtility.UrlEncode(file)}"}");
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogLevel.Warning, e.Message, e, e.ToLongString());
            }
        }

        private void DownloadFileAndSetToWebView(WebView webView, string url)
        {
            // Every download writes to the same temp file name, so each new download replaces the
            // previous file.
            var tmpdir = Path.GetTempPath() + "pdffile.pdf";
            using (var webClient = new WebClient())
            {
                webClient.DownloadFileCompleted += (s, e) =>
                {
                    // On cancellation or error the WebView keeps whatever it showed before.
                    if (e.Cancelled || e.Error != null)
                    {
                        Logger.LogWarning(e.Error, "PDF download failed or was cancelled");
                        return;
                    }
                    webView.LoadUrl($"file:///android_asset/pdfjs/web/viewer.html?file={WebUtility.UrlEncode(tmpdir)}");
                };
                webClient.DownloadFileAsync(new Uri(url), tmpdir);
            }
        }
        
    }
}
