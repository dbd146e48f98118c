/*
 * Registers the sign-up screens and their shared services in the MvvmCross IoC container, and maps
 * navigation URIs to the sign-up facade and to the card-type screen. Both card and code view
 * models take the provider and configurator in their constructors, so these registrations must
 * exist before those view models are resolved.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Module.SignUp.Configs;
using Caldavex.Module.SignUp.Providers;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using Caldavex.Module.SignUp.Facades;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(SignUpNavigationFacade), @"^viewModel://navigate/SignUpViewModel(\?.*)?$")]
[assembly: MvxNavigation(typeof(SignUpTypeCardViewModel), @"^viewModel://navigate/SignUpTypeCardViewModel(\?.*)?$")]

namespace Caldavex.Module.SignUp
{
    [Preserve(AllMembers = true)]
    public class SignUpModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // Lazy singleton: the configurator is built on first resolve, and that one instance is
            // shared by every view model that reads its Configuration.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SignUpConfigurator, SignUpConfigurator>();

            // View models are registered as plain types, so each resolve creates a new instance.
            Mvx.IoCProvider.RegisterType<ISignUpViewModel, SignUpViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpQuestionaryViewModel, SignUpQuestionaryViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpOfferViewModel, SignUpOfferViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpNewPasswordViewModel, SignUpNewPasswordViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpConfirmCodeViewModel, SignUpConfirmCodeViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpPrivacyViewModel, SignUpPrivacyViewModel>();
            Mvx.IoCProvider.RegisterType<ISignUpTypeCardViewModel, SignUpTypeCardViewModel>();
            // The attach-card interface is served by SignUpAssignCardViewModel.
            Mvx.IoCProvider.RegisterType<ISignUpAttachCardViewModel, SignUpAssignCardViewModel>();
            // The provider is also a lazy singleton, so all sign-up screens share its registration
            // state and services.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISignUpProvider, SignUpProvider>();
        }
    }
}
