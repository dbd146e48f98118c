/*
 * Opens a URI in an external browser or in an in-app web page. The external path sends a VIEW
 * intent. The in-app path builds an MvvmCross request for InternalWebPageViewModel, serializes it,
 * and starts InternalWebPageActivity with it in the "MvxLaunchData" extra. The view model receives
 * the title and URI through Init.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Navigation;
using MvvmCross.Navigation;

using AUri = Android.Net.Uri;
using AContent = Android.Content;
using Android.App;
using Android.Content.PM;
using Android.Views;

namespace Caldavex.Core.Droid.Implements
{
    public class WebBrowserTaskHelper : IWebBrowserTaskHelper
    {
        private Activity TopActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;

        #region methods

        public bool ShowWebPage(string uri, WebBrowserProperies properties)
        {
            // Missing properties mean the external browser, so the internal path can read
            // properties.Title without a null check.
            if (properties == null || properties.IsExternalWebBrowser)
            {
                return ShowExternalWebPage(uri, properties);
            }
            else
            {
                return ShowInternalWebPage(uri, properties);
            }
        }

        public bool ShowWebPage(MvxViewModelRequest request)
        {
            return ShowInternalWebPage(request);
        }

        private bool ShowExternalWebPage(string uri, WebBrowserProperies properties)
        {
            Activity topActivity = TopActivity;
            if (topActivity == null)
            {
                return false;
            }

            try
            {
                AContent.Intent intent = new AContent.Intent(AContent.Intent.ActionView);
                intent.SetData(AUri.Parse(uri));
                topActivity.StartActivity(intent);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool ShowInternalWebPage(string uri, WebBrowserProperies properties)
        {
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(InternalWebPageViewModel));
            // The keys match Init's parameter names, and that match is how the values reach
            // InternalWebPageViewModel.
            request.ParameterValues = new Dictionary<string, string>
                {
                    { "title", properties.Title },
                    { "uri", uri }
                };
            return ShowInternalWebPage(request);
        }

        private bool ShowInternalWebPage(MvxViewModelRequest request)
        {
            Activity topActivity = TopActivity;
            if (topActivity == null)
            {
                return false;
            }

            // The serializer comes from MvvmCross navigation, so the started activity can rebuild
            // the request from the extra.
            var serializer = Mvx.IoCProvider.Resolve<IMvxNavigationSerializer>().Serializer;
            string data = serializer.SerializeObject(request);
            var intent = new AContent.Intent(topActivity, typeof(InternalWebPageActivity));
            intent.PutExtra("MvxLaunchData", data);
            topActivity.StartActivity(intent);
            return true;
        }

        #endregion

        public sealed class InternalWebPageViewModel : BaseWebViewModel
        {
            private string title;
            private string uri;

            public void Init(string title, string uri)
            {
                this.title = title;
                this.uri = uri;
            }

            public override string Title => title;

            /// <summary>
            /// A new Uri is built on each read from the string passed to Init.
            /// </summary>
            public override System.Uri ContentUri => new System.Uri(uri);

        }

        /// <summary>
        /// The in-app page is locked to portrait, and AdjustPan pans the window when the keyboard
        /// opens instead of resizing it.
        /// </summary>
        [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
        public class InternalWebPageActivity : BaseWebActivity<Caldavex.Core.ViewModels.Interfaces.IBaseWebViewModel>
        {

        }
    }
}
