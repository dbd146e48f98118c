/*
 * Loads the reset-password module into the app: Load registers the configurator, the two view
 * models behind their interfaces and the two input validators. An assembly-level route sends
 * navigation URIs for ResetPasswordForPhoneViewModel, with or without a query string, to the phone
 * account search view model.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Module.ResetPassword.Configs;
using Caldavex.Module.ResetPassword.ViewModels;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;
using Caldavex.Module.ResetPassword.ViewModels.Validators;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(RPSearchPhoneAccountViewModel), @"^viewModel://navigate/ResetPasswordForPhoneViewModel(\?.*)?$")]

namespace Caldavex.Module.ResetPassword
{
    /// <summary>
    /// Модуль смены пароля в приложении
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ResetPasswordModule : ILxModule
    {
        /// <summary>
        /// Метод загрузки модуля в рантайм приложения
        /// </summary>
        public void Load()
        {
            this.RegisterSingleton<ResetPasswordConfigurator>();

            // Each view model is registered against its interface, so callers resolve it through
            // that interface.
            this.RegisterType<IRPCodeConfirmAndSetNewPasswordViewModel, RPCodeConfirmAndSetNewPasswordViewModel>();
            this.RegisterType<IRPSearchPhoneAccountViewModel, RPSearchPhoneAccountViewModel>();

            this.RegisterSingleton<RPStartModelValidator>();
            this.RegisterSingleton<RPConfirmModelValidator>();
        }
    }
}
