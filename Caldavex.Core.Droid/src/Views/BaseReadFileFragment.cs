/*
 * Base fragment that shows a file's content in one of three ways, chosen by the view model's
 * FileFormat. OnCreateView inflates the base layout, finds the container with the ContentView id
 * and adds one child that fills it. For URL this is a WebView bound to FileContent, and for plain
 * text a scrolling text view bound to FileContent. Every other format gets a WebView that shows a
 * downloaded file through the app's bundled pdf.js viewer. Bindings are gathered in one set and
 * applied together after the switch.
 */
using System;
using System.IO;
using System.Net;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseReadFileFragment<TViewModel>
        : BaseFragment<TViewModel>
        where TViewModel : class, IBaseViewModel, IBaseReadFileViewModel
    {
        /// <summary>
        /// Id of the container inside the base layout; subclasses supply it, and it must exist
        /// because the lookup result is used without a null check.
        /// </summary>
        protected abstract int ContentView { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var container2 = (ViewGroup) view.FindViewById(ContentView);
            var containerLayoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            var childLayoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // Bindings declared on this set take effect only when Apply runs after the switch.
            var set = this.CreateBindingSet<BaseReadFileFragment<TViewModel>, IBaseReadFileViewModel>();

            switch (ViewModel.FileFormat)
            {
                case FileFormat.URL:
                    var imageView = new WebView(Context) { LayoutParameters = childLayoutParams };
                    imageView.SetInitialScale(100);
                    var imageViewSettings = imageView.Settings;
                    imageViewSettings.LoadWithOverviewMode = true;
                    imageViewSettings.UseWideViewPort = true;
                    imageViewSettings.BuiltInZoomControls = true;

                    // FileContent is bound through the custom target named "Content", not a
                    // standard WebView property.
                    set.Bind(imageView).For("Content").To(vm => vm.FileContent);
                    container2.AddView(imageView);
                    break;
                case FileFormat.PlainText:
                    var scrollView = new ScrollView(Context) { LayoutParameters = childLayoutParams };
                    // 8 dp converted to pixels by the DpToPx extension.
                    var textPadding = (int) Context.DpToPx(8);
                    scrollView.SetPadding(textPadding, textPadding, textPadding, textPadding);
                    scrollView.HorizontalScrollBarEnabled = false;
                    scrollView.VerticalScrollBarEnabled = true;

                    var textParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    var textView = new AppCompatTextView(Context, null, Resource.Style.Belsazo_TextAppearance_Body_B1) { LayoutParameters = textParams };
                    // Lifts the line limit so long text is never cut off; the ScrollView handles
                    // the overflow.
                    textView.SetMaxLines(int.MaxValue);
                    set.Bind(textView).To(vm => vm.FileContent);
                    scrollView.AddView(textView);

                    container2.AddView(scrollView);
                    break;
                default:
                    // Here FileContent is read once as a URL and not bound, so later changes to it
                    // do not reload the view.
                    var frameView = new WebView(Context) { LayoutParameters = childLayoutParams };
                    frameView.SetInitialScale(100);
                    var settings = frameView.Settings;
                    settings.LoadWithOverviewMode = true;
                    settings.UseWideViewPort = true;
                    settings.BuiltInZoomControls = true;
                    // File access from file URLs lets the asset viewer page read the downloaded
                    // file by its path, while universal access stays off; pdf.js needs JavaScript.
                    settings.AllowFileAccess = true;
                    settings.AllowContentAccess = true;
                    settings.AllowFileAccessFromFileURLs = true;
                    settings.AllowUniversalAccessFromFileURLs = false;
                    settings.JavaScriptEnabled = true;
                    frameView.SetWebChromeClient(new WebChromeClient());

                    DownloadFileAndSetToWebView(frameView, ViewModel.FileContent);
                    container2.AddView(frameView);
                    break;
            }

            set.Apply();

            return view;
        }

        private void DownloadFileAndSetToWebView(WebView webView, string url)
        {
            // The temp directory file has a fixed name, so each download overwrites the previous
            // one.
            var tmpdir = Path.GetTempPath() + "pdffile.pdf";
            using (var client = new WebClient())
            {
                client.DownloadFileAsync(new Uri(url), tmpdir);
                // On completion without cancellation or error, this loads the bundled viewer with
                // the URL-encoded temp path as its file parameter; otherwise the WebView stays
                // blank.
                client.DownloadFileCompleted += (sender, args) =>
                {
                    if (args.Cancelled || args.Error != null)
                        return;
                    webView.LoadUrl($"file:///android_asset/pdfjs/web/viewer.html?file={WebUtility.UrlEncode(tmpdir)}");
                };
            }
        }
    }
}
