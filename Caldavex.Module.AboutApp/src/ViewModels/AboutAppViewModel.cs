/*
 * Gives the About App screen two links, the offer and the privacy policy, and each one navigates
 * to its own document screen. Both are offered as bindable commands and as titled Button entries
 * whose Click runs the matching command.
 */
using System;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.AboutApp.ViewModels.Interfaces;
using MvvmCross.Commands;
using Xamarin.Yaml.Localization;

namespace Caldavex.Module.AboutApp.ViewModels
{
    public class AboutAppViewModel : BaseViewModel, IAboutAppViewModel
    {
        public override string Title => this["AboutApp.Title"];

        /// <summary>
        /// Expression-bodied, so each read builds a fresh command, and overrides can change the
        /// navigation target.
        /// </summary>
        public virtual IMvxCommand OpenOfferCommand
            => new MvxAsyncCommand(() => NavigationService.Navigate<AboutAppOfferViewModel>());

        public virtual IMvxCommand OpenPrivacyPolicyCommand
            => new MvxAsyncCommand(() => NavigationService.Navigate<AboutAppPrivacyViewModel>());

        /// <summary>
        /// Rebuilt on each read, and Click runs a command only when CanExecute allows it.
        /// </summary>
        public virtual Button[] Buttons => new[]
        {
            new Button(I18N.Instance.Translate("SignUpOfferViewModel.Title"), () =>
            {
                if (OpenOfferCommand.CanExecute()) OpenOfferCommand.Execute();
            }),
            new Button(I18N.Instance.Translate("SignUpPrivacyViewModel.Title"), () =>
            {
                if (OpenPrivacyPolicyCommand.CanExecute()) OpenPrivacyPolicyCommand.Execute();
            }),
        };

        /// <summary>
        /// Label and action pair, both fixed at construction.
        /// </summary>
        public class Button
        {
            public readonly string Title;
            public readonly Action Click;

            public Button(string title, Action click)
            {
                Title = title;
                Click = click;
            }
        }
    }
}
