/*
 * Shows the offer document by handing the read-file base class its layout and content view ids;
 * what is read and displayed comes from the base with AboutAppOfferViewModel.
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
    [Register("AboutAppOfferFragment")]
    public class AboutAppOfferFragment : BaseReadFileFragment<AboutAppOfferViewModel>
    {
        protected override int FragmentId => Resource.Layout.pdfviewer_view;
        /// <summary>
        /// Id of the element inside pdfviewer_view that the base class uses as its content view.
        /// </summary>
        protected override int ContentView => Resource.Id.contentView;
    }
}
