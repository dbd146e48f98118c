/*
 * Builds the file viewer when the activity is created. It picks a child view from the view model's
 * FileFormat and adds it to the container that the subclass names through ContentView. Document
 * content is bound into a WebView, and text content into a padded, scrollable text view. Any other
 * format treats FileContent as a URL: the file is downloaded to a temp file and opened in the
 * bundled pdf.js viewer page. Bindings made inside the switch go into one binding set, which takes
 * effect only when Apply runs at the end of OnCreate.
 */
using System.IO;
using System.Net;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Presenters.Attributes;
using File = Java.IO.File;
using Path = System.IO.Path;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseReadFileActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : class, IBaseViewModel, IBaseReadFileViewModel
    {
        /// <summary>
        /// Layout id of the ViewGroup that receives the generated viewer. If the id resolves to a
        /// view that is not a ViewGroup, the cast throws. If it resolves to nothing, AddView fails
        /// on null.
        /// </summary>
        protected abstract int ContentView { get; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var content = (ViewGroup)FindViewById(ContentView);

            var layoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            var layoutMatchParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // The set targets the IBaseReadFileViewModel interface, so each To expression reads
            // FileContent through it. Nothing is bound until Apply is called at the end of
            // OnCreate.
            var set = this.CreateBindingSet<BaseReadFileActivity<TViewModel>, IBaseReadFileViewModel>();
            switch (ViewModel.FileFormat)
            {
                case Caldavex.Core.Enums.FileFormat.Document:
                {
                    var view = new WebView(this);
                    view.LayoutParameters = layoutMatchParams;
                    // The page starts at 100 percent scale. With overview mode and a wide viewport
                    // the page is fitted to the width, and the built-in controls keep pinch zoom
                    // available.
                    view.SetInitialScale(100);
                    var settings = view.Settings;
                    settings.LoadWithOverviewMode = true;
                    settings.UseWideViewPort = true;
                    settings.BuiltInZoomControls = true;
                    // Binds through the custom target name "Content", so FileContent reaches the
                    // WebView through whatever target binding is registered under that name.
                    set.Bind(view).For("Content").To(vm => vm.FileContent);
                    content.AddView(view);
                    break;
                }
                case Caldavex.Core.Enums.FileFormat.Text:
                {
                    var scroll = new ScrollView(this);
                    scroll.LayoutParameters = layoutMatchParams;
                    // 8 dp is converted to pixels for the screen density, so at density 2.0 this
                    // gives 16 px on every side.
                    var padding = (int)this.DpToPx(8);
                    scroll.SetPadding(padding, padding, padding, padding);
                    scroll.HorizontalScrollBarEnabled = false;
                    scroll.VerticalScrollBarEnabled = true;
                    // Width matches the scroll view and height wraps the text. Long content
                    // therefore makes the text view taller, and the ScrollView scrolls it.
                    var viewText = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    var viewTest = new AppCompatTextView(this, null, Resource.Style.Belsazo_TextAppearance_Body_B1)
                    {
                        LayoutParameters = viewText
                    };
                    // int.MaxValue lifts any line cap coming from the style, so the whole text is
                    // shown.
                    viewTest.SetMaxLines(int.MaxValue);
                    // No For target is given, so the text view's default binding target receives
                    // FileContent as its text.
                    set.Bind(viewTest).To(vm => vm.FileContent);
                    scroll.AddView(viewTest);
                    content.AddView(scroll);
                    break;
                }
                default:
                {
                    var view = new WebView(this);
                    view.LayoutParameters = layoutMatchParams;
                    view.SetInitialScale(100);
                    var settings = view.Settings;
                    settings.LoadWithOverviewMode = true;
                    settings.UseWideViewPort = true;
                    settings.BuiltInZoomControls = true;
                    // File and content access, file-URL access and JavaScript let the local pdf.js
                    // viewer page run and read the downloaded temp file. Universal access from
                    // file URLs stays off.
                    settings.AllowFileAccess = true;
                    settings.AllowContentAccess = true;
                    settings.AllowFileAccessFromFileURLs = true;
                    settings.AllowUniversalAccessFromFileURLs = false;
                    settings.JavaScriptEnabled = true;
                    view.SetWebChromeClient(new WebChromeClient());
                    // Only the download starts here. The viewer URL is loaded later, from the
                    // completion handler.
                    DownloadFileAndSetToWebView(view, ViewModel.FileContent);
                    content.AddView(view);
                    break;
                }
            }

            set.Apply();
        }

        void DownloadFileAndSetToWebView(WebView webView, string url)
        {
            // Every call writes to the same file name in the temp directory, so a later download
            // replaces the file from an earlier one.
            var tmpdir = Path.GetTempPath() + "pdffile.pdf";
            using (var webClient = new WebClient())
            {
                webClient.DownloadFileAsync(new System.Uri(url), tmpdir);
                webClient.DownloadFileCompleted += (s, e) =>
                                                   {
                                                       // On cancel or failure, a toast shows the exception
                                                       // message. When there is no exception, as with a
                                                       // cancelled download, it shows the localized
                                                       // "Errors.Title" text instead. In both cases the
                                                       // WebView stays empty.
                                                       if (e.Cancelled || e.Error != null)
                                                       {
                                                           Toast.MakeText(this, e.Error?.Message ?? Localize.GetText("Errors.Title"), ToastLength.Long).Show();
                                                           return;
                                                       }
                                                       // The temp path is URL-encoded into the viewer's
                                                       // file query parameter; for example
                                                       // "/tmp/pdffile.pdf" becomes "%2Ftmp%2Fpdffile.pdf".
                                                       webView.LoadUrl("file:///android_asset/pdfjs/web/viewer.html?file=" + WebUtility.UrlEncode(tmpdir));
                                                   };
            }
        }
    }
}
