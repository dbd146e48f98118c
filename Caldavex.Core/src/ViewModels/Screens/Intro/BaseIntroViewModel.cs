/*
 * Base for intro pages with localized title and description. Each time the view appears it raises
 * all properties at once, and again after every locale change.
 */
using System;
using Caldavex.Core.Messages;
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public abstract class BaseIntroViewModel : BaseViewModel
    {
        public abstract string IntroTitle { get; }

        public abstract string Description { get; }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            MessengerHubSubscriber.Subscribe<LocaleChangedMessage>(msg => { RaiseAllPropertiesChanged(); });
            RaiseAllPropertiesChanged();
        }
    }
}
