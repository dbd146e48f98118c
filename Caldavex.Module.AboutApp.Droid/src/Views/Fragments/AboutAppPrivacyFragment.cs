/*
 * Shows the privacy document the same way as the offer screen, on the same layout, differing only
 * in its view model, AboutAppPrivacyViewModel.
 */
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Caldavex.Core;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.AboutApp.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Caldavex.Module.AboutApp.Droid.Views.Fragments
{
    [Register("AboutAppPrivacyFragment")]
    public class AboutAppPrivacyFragment : BaseReadFileFragment<AboutAppPrivacyViewModel>
    {
        protected override int FragmentId => Resource.Layout.pdfviewer_view;
        /// <summary>
        /// Same contentView id as the offer fragment, since both use pdfviewer_view.
        /// </summary>
        protected override int ContentView => Resource.Id.contentView;
    }
}
