using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Module.SignIn.Configs;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignIn.ViewModels.Contracts;
using Caldavex.Module.SignIn.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin;

[assembly: MvxNavigation(typeof(SignInViewModel), @"^viewModel://navigate/SignInViewModel(\?.*)?$")]

namespace Caldavex.Module.SignIn
{
    /// <summary>
    /// Sign-in by phone and password (with the two-factor code step) or by a social provider.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class SignInModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SignInConfigurator, SignInConfigurator>();
            Mvx.IoCProvider.RegisterType<ISignInViewModel, SignInViewModel>();
            Mvx.IoCProvider.RegisterType<ISignInConfirmCodeVM, SignInConfirmCodeViewModel>();
        }
    }
}
