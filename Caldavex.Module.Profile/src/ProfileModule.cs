using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Card;
using Caldavex.Module.Profile.ViewModels.Deregistration;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using Caldavex.Module.Profile.Configs;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(ProfileBlockCardViewModel), @"^viewModel://navigate/ProfileBlockCardViewModel(\?.*)?$")]
[assembly: MvxNavigation(typeof(ProfileReplaceCardViewModel), @"^viewModel://navigate/ProfileReplaceCardViewModel(\?.*)?$")]

namespace Caldavex.Module.Profile
{
    // Each attribute adds a menu entry for its view model; the title argument is the Title
    // text key ("<ViewModel>.Title"), not display text.
    [BindViewModelForMenu(title: nameof(ProfileViewModel) + "." + nameof(ProfileViewModel.Title), viewModel: typeof(ProfileViewModel), imageName: "ic_menu_profile")]
#pragma warning disable
    [BindViewModelForMenu(title: nameof(ProfileCardOldViewModel) + "." + nameof(ProfileCardOldViewModel.Title), viewModel: typeof(ProfileCardOldViewModel),
        imageName: "ic_menu_card", showOptions: BindViewModelForMenuAttribute.ShowOptions.NoGateway)]
    [BindViewModelForMenu(title: nameof(ProfileCardViewModel) + "." + nameof(ProfileCardViewModel.Title), viewModel: typeof(ProfileCardViewModel),
        imageName: "ic_menu_card", showOptions: BindViewModelForMenuAttribute.ShowOptions.NoGateway)]
#pragma warning restore
    [Preserve(AllMembers = true)]
    public class ProfileModule : ILxModule, IMvxPlugin
    {
        /// <summary>
        /// Runs when the plugin loads, so every profile screen resolves only after this call.
        /// </summary>
        public void Load()
        {
            // The configurator is one shared instance, built on first resolve rather than at load.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ProfileConfigurator, ProfileConfigurator>();
            // Screen view models are registered per type, so each resolve gets a fresh instance
            // with its own state.
            Mvx.IoCProvider.RegisterType<IProfileViewModel, ProfileViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileNewPasswordViewModel, ProfileNewPasswordViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileManageCardsViewModel, ProfileManageCardsViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileContactsViewModel, ProfileContactsViewModel>();
            Mvx.IoCProvider.RegisterType<IProfilePhoneViewModel, ProfilePhoneViewModel>();
            Mvx.IoCProvider.RegisterType<IProfilePhoneConfirmCodeViewModel, ProfilePhoneConfirmCodeViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileEmailViewModel, ProfileEmailViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileEmailConfirmCodeViewModel, ProfileEmailConfirmCodeViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileSetNewCardViewModel, ProfileSetNewCardViewModel>();
            // ProfileReplaceCardViewModel is also a URI route target above, so renaming it means
            // updating both the route pattern and this mapping.
            Mvx.IoCProvider.RegisterType<IProfileReplaceCardViewModel, ProfileReplaceCardViewModel>();
            // Two legacy card types exist with near-identical names: IProfileCardOldViewModel maps
            // to ProfileCardOldViewModel, which has a menu entry. IProfileCardViewModelOld maps to
            // ProfileCardViewModelOld. Swapping them would bind an interface to the wrong
            // implementation.
            Mvx.IoCProvider.RegisterType<IProfileCardOldViewModel, ProfileCardOldViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileCardViewModelOld, ProfileCardViewModelOld>();
            // This list screen is registered separately from ProfileManageCardsViewModel, so each
            // interface resolves to its own type.
            Mvx.IoCProvider.RegisterType<IProfileCardsViewModel, ProfileCardsViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileAttachCardViewModel, ProfileAttachCardViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileBlockCardViewModel, ProfileBlockCardViewModel>();
            // ProfileCardViewModel is the second card menu target. It sits beside the old card
            // entry, and both show with the NoGateway option.
            Mvx.IoCProvider.RegisterType<IProfileCardViewModel, ProfileCardViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileCardDetailsViewModel, ProfileCardDetailsViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileReferralProgramViewModel, ProfileReferralProgramViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileStatusDetailsViewModel, ProfileStatusDetailsViewModel>();
            // The two deregistration screens come from the Deregistration namespace imported
            // above.
            Mvx.IoCProvider.RegisterType<IProfileDeregistrationReasonViewModel, ProfileDeregistrationReasonViewModel>();
            Mvx.IoCProvider.RegisterType<IProfileDeregistrationConfirmCodeViewModel, ProfileDeregistrationConfirmCodeViewModel>();
        }
    }
}
