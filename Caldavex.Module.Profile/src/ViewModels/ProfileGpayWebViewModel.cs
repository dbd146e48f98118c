/*
 * Web screen that shows a page whose address arrives as the navigation parameter; ContentUri turns
 * that string into a Uri through UriBuilder on each read.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileGpayWebViewModel : BaseWebViewModel,
        IMvxViewModel<string>
    {
        public override string Title => this["ProfileGpayWebViewModel.Title"];

        string _uri;
        public string Uri
        {
            get => _uri;
            private set => SetProperty(ref _uri, value);
        }

        public ProfileGpayWebViewModel()
        {
        }

        public void Prepare(string parameter)
        {
            // Writes the field directly, so no change notification is raised; ContentUri relies on
            // this having run before it is read.
            _uri = parameter;
        }

        public override System.Uri ContentUri => new UriBuilder(_uri).Uri;
    }
}
