/*
 * Collects a new password during sign-up, sends it to the gateway and replaces the stored token
 * with the one the gateway returns before moving registration on. Submission runs inside
 * SendApiCommand, and the context it supplies is passed to the gateway call. Cancel asks for
 * confirmation, ends registration through the sign-up provider and then leaves the flow in a way
 * that depends on the platform.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.ViewModels.Base;
using MvvmCross.Commands;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.Services.Models;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpNewPasswordViewModel : BasePasswordViewModel<PhoneNavParams>, ISignUpNewPasswordViewModel
    {
        private readonly IGatewayPasswordService _gatewayPasswordService;
        private readonly ISignUpProvider _signUpProvider;

        public SignUpNewPasswordViewModel(
            ISignUpProvider signUpProvider,
            IGatewayPasswordService gatewayPasswordService,
            IPasswordRequirementsService passwordRequirements,
            ISubscriptionsService subscriptionsService) : base(passwordRequirements)
        {
            _signUpProvider = signUpProvider;
            _gatewayPasswordService = gatewayPasswordService;
        }

        public override string Title => this[nameof(SignUpNewPasswordViewModel) + ".Title"];

        /// <summary>
        /// A new command is built each time the property is read. Registration is cancelled before
        /// the presentation changes, so the flow is abandoned before the screen leaves. Declining
        /// the dialog does nothing.
        /// </summary>
        public override IMvxCommand CancelCommand => new MvxAsyncCommand(async () =>
         {
             var confirmConfig = new ConfirmConfig()
             {
                 Title = Localize.GetText("SignUp.Cancel.Title"),
                 Message = Localize.GetText("SignUp.Cancel.Message"),
                 CancelText = Localize.GetText("Dialogs.Buttons.Cancel")
             };
             if (await this.UserDialogs.ConfirmAsync(confirmConfig))
             {
                 await this._signUpProvider.CancelRegistration(false);
                 // Android finishes the whole task, other platforms just return to the back stack.
                 if (AppSettings.Current.Environment.Platform == PlatformType.Android)
                     await NavigationService.ChangePresentation(new FinishTaskPresentationHint());
                 else await NavigationService.ChangePresentation(new ToBackStackPresentationHint());
             }
         });


        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// The phone parameter is ignored. The screen works only with the password fields held by
        /// the base class.
        /// </summary>
        public override void Prepare(PhoneNavParams parameter)
        {
        }

        protected virtual async Task DoSubmitCommand()
        {
            await this.SendApiCommand(async context =>
            {
                var newPasswordPublic = new NewPasswordData
                {
                    NewPassword = NewPasswordText,
                    ConfirmPassowrd = ConfirmPasswordText,
                };
                // If validation fails the method returns here, so nothing is sent to the gateway
                // and the token is left as it was.
                if (!this.ValidateData<NewPasswordValidator>(newPasswordPublic)) return;

                // создаём команду set
                var setPassword = new SetPasswordModel
                {
                    Password = NewPasswordText
                };

                // The token below is built from result.ResultModel.Data, which is read without
                // null checks. Any failure here propagates out of the SendApiCommand lambda before
                // the token is touched.
                var result = await _gatewayPasswordService.Set(setPassword, context);

                // обновляем токен
                await _signUpProvider.UpdateOAuthToken(OAuthToken.FromAuthorizationResult(result.ResultModel.Data, OAuthProviderType.HasOnlyReadAccess));

                // Runs only after the token update has been awaited, so the next registration step
                // is requested after the new token is stored.
                await _signUpProvider.TryShowNextRegistrationAction();
            });
        }
    }
}
