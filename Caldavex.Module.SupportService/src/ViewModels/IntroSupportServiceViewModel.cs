/*
 * Works out which support channels the intro screen offers and opens them. The configuration is
 * read once from the configurator at construction. Phone and email also need the interaction
 * provider to report that the device can call or send, while chat depends only on the config flag.
 * HasSupportService combines the three checks so the screen can tell whether any channel exists at
 * all. Each command property creates a new command on every read, and the phone and email commands
 * check the provider again before opening an app.
 */
using System.Threading.Tasks;
using Caldavex.Core.Enums;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.SupportService.Configs;
using Caldavex.Module.SupportService.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SupportService.ViewModels
{
    public class IntroSupportServiceViewModel : BaseViewModel, IIntroSupportServiceViewModel
    {
        public const string NavigationKey = "IntroSupportServiceViewModel";
        public const string CardNavigationKey = "CardIntroSupportServiceViewModel";

        private readonly IAppsInteractionProvider appsInteractionProvider;

        public IntroSupportServiceViewModel(IAppsInteractionProvider appsInteractionProvider, SupportServiceConfigurator configurator)
        {
            this.appsInteractionProvider = appsInteractionProvider;

            // A null configurator leaves Config null; then every channel reports unsupported and
            // the phone number and email are null.
            Config = configurator?.Configuration;
        }

        protected SupportServiceConfig Config { get; }

        public virtual bool IsChatSupported => Config?.EnableChat ?? false;

        /// <summary>
        /// Needs both a non-empty configured number and a device able to call, so an empty
        /// ContactPhone hides the option even on a phone.
        /// </summary>
        public virtual bool IsPhoneSupported => !string.IsNullOrEmpty(PhoneNumber) && appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone);

        public virtual bool IsEmailSupported => !string.IsNullOrEmpty(Email) && appsInteractionProvider.IsApplicationSendSupported(ExternalApplicationsEnum.Email);

        /// <summary>
        /// The provider is checked again when the command runs, because the command has no
        /// CanExecute tied to IsPhoneSupported.
        /// </summary>
        public IMvxCommand SendPhoneCommand => new MvxCommand(() =>
                                                               {
                                                                   if (appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone))
                                                                   {
                                                                       appsInteractionProvider.OpenCallApplication(ExternalApplicationsEnum.Phone, PhoneNumber);
                                                                   }
                                                               });

        public IMvxCommand SendEmailCommand => new MvxCommand(() =>
                                                              {
                                                                  if (appsInteractionProvider.IsApplicationSendSupported(ExternalApplicationsEnum.Email))
                                                                  {
                                                                      appsInteractionProvider.OpenSendApplication(ExternalApplicationsEnum.Email, Email);
                                                                  }
                                                              });

        public override string Title => base["SupportService.Title"];

        public string PhoneNumber => Config?.ContactPhone;

        public string Email => Config?.ContactEmail;

        /// <summary>
        /// Navigates to the chat view model with no parameters; being virtual, a derived screen can
        /// replace the target.
        /// </summary>
        public virtual IMvxCommand ToChatCommand => new MvxAsyncCommand(DoChatCommand);

        public bool HasSupportService => IsPhoneSupported || IsEmailSupported || IsChatSupported;

        private async Task DoChatCommand()
        {
            await NavigationService.Navigate<ChatSupportServiceViewModel>();
        }
    }
}
