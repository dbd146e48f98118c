/*
 * Hosts the intro pages as tabs, with Back and Next button states, localized button labels and a
 * confirm action that moves to the main screen through a presentation hint. The tabs are built
 * from the page types listed by IIntroHelper. Each page view model is loaded at once and passed as
 * an instance request that carries presentation data built from this host's type. Selecting a tab
 * recomputes which navigation buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Navigation.EventArguments;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Screens.Intro.Interfaces;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.Hints;
using MvvmCross;
using Caldavex.Core.Messages;
using Xamarin.Essentials;

namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroPageViewModel : BaseTabsHostViewModel, IIntroPageViewModel
    {
        /// <summary>
        /// Static and set by the constructor, so it turns true once any instance is created and
        /// stays true for the rest of the process.
        /// </summary>
        public static bool IsShown;

        private IMvxAsyncCommand _confirmCommand;
        private bool _backButtonEnabled;
        private bool _nextButtonEnabled;

        public IntroPageViewModel() : base()
        {
            IsShown = true;
        }

        public IMvxAsyncCommand ConfirmCommand
        {
            get { return _confirmCommand = _confirmCommand ?? new MvxAsyncCommand(DoConfirmCommand); }
        }
        
        private async Task DoConfirmCommand()
        {
            await NavigationService.ChangePresentation(new ToMainPresentationHint());
        }

        public bool BackButtonEnabled
        {
            get { return _backButtonEnabled; }
            set { SetProperty(ref _backButtonEnabled, value); }
        }

        public bool NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set { SetProperty(ref _nextButtonEnabled, value); }
        }

        public string Next
        {
            get { return this["IntroPageViewModel.Buttons.Next"]; }
        }

        public string Back
        {
            get { return this["IntroPageViewModel.Buttons.Back"]; }
        }

        public string ToBegin
        {
            get { return this["IntroPageViewModel.Buttons.Begin"]; }
        }

        protected override IList<MvxViewModelRequest> CreateTabRequests()
        {
            // One bundle is built, and its data is shared by all page requests.
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());

            var introHelper = Mvx.IoCProvider.Resolve<IIntroHelper>();
            var requests = new List<MvxViewModelRequest>();

            foreach (var viewType in introHelper.IntroViews)
            {
                requests.Add(new MvxViewModelInstanceRequest(CreateViewModel(viewType))
                {
                    PresentationValues = bundle.Data
                });
            }

            // Next is enabled only when there is more than one page: three pages give 0 < 2, which
            // is true, and one page gives 0 < 0, which is false.
            NextButtonEnabled = 0 < requests.Count - 1;

            return requests;
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            RaisePropertyChanged(() => Next);
            RaisePropertyChanged(() => Back);
            RaisePropertyChanged(() => ToBegin);

            // A locale change re-raises every property, so the localized labels refresh.
            MessengerHubSubscriber
                .Subscribe<LocaleChangedMessage>(msg => RaiseAllPropertiesChanged());
        }

        protected virtual IMvxViewModel CreateViewModel(Type type)
        {
            var request = MvxViewModelRequest.GetDefaultRequest(type);
            // Loads with no parameter bundle and no saved state; it is virtual so a subclass can
            // build pages differently.
            return Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null, null);
        }

        public override void OnTabRequestSelected(Type viewModelType)
        {
            // A type with no matching request is ignored. With three tabs, index 0 disables Back,
            // index 2 disables Next, and index 1 enables both.
            var request = TabRequests.FirstOrDefault(x => x.ViewModelType == viewModelType);
            if (request == null)
            {
                return;
            }
            var index = TabRequests.IndexOf(request);
            BackButtonEnabled = index != 0;
            NextButtonEnabled = index != TabRequests.Count - 1;
        }
    }
}
