using System;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Notifications.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Notifications.ViewModels
{
    // Shows the web page a notification links to; the view reports its loading through IsLoading.
    public class WebContentViewModel : BaseWebViewModel, IWebContentViewModel, IMvxViewModel<Uri>
    {
        private Uri _contentUri;
        private bool _isLoading;

        public override string Title => this["WebContentViewModel.Title"];

        public override Uri ContentUri => _contentUri;

        public bool HasUri => ContentUri != null;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public void Prepare(Uri parameter) => _contentUri = parameter;
    }
}
