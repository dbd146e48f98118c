/*
 * Web screen for the Gpay web view model. It gives the base web fragment its layout resource and
 * the id of the web view control inside that layout.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caldavex.Core;
using Caldavex.Core.Droid.Custom.Views.ListViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileWebViewFragment")]
    public class ProfileWebViewFragment : BaseWebFragment<ProfileGpayWebViewModel>
    {
        protected override int FragmentId => Resource.Layout.profile_gpay_web_view;
        /// <summary>
        /// Id of the web view control that the base class receives.
        /// </summary>
        protected override int WebViewId => Resource.Id.webView;
    }
}
