/*
 * Runs the confirmation-code step of sign-up. Prepare supplies the contact text, the expected code
 * length and the subscription choice. Once the entered code reaches that length, submit starts by
 * itself. Submit posts the code, optionally also as the new password, and updates the OAuth token
 * from the reply. Only if that succeeds does it accept the offer, send the subscription confirm or
 * reject, and close with Success. ViewCreated starts a CodeConfirmTimer that calls two cached
 * commands: one copies the timer's button title into RepeatConfirmCodeButtonTitle, and the other
 * raises a change for RepeatConfirmCodeButtonAvailable. Resending the code restarts that timer.
 */
using System.Threading.Tasks;
using Caldavex.Core.Attributes;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.SignUp.Configs;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpConfirmCodeViewModel : BaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, ISignUpConfirmCodeViewModel
    {
        private readonly ISignUpProvider _signUpProvider;

        private string _confirmCode;
        private string _contactText;
        private string _maxCodeLength;


        #region Commands

        public override IMvxCommand CancelCommand => new MvxAsyncCommand(DoCancelCommand);

        public IMvxCommand          RepeatConfirmCodeCommand => new MvxAsyncCommand(DoRepeatConfirmCodeCommand);

        public IMvxCommand          SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// Reuses CancelCommand, so "wrong contact" closes the screen with
        /// ConfirmCodeResult.Cancel.
        /// </summary>
        public IMvxCommand          WrongContactCommand => CancelCommand;

        private IMvxCommand _buttonTitleChangedCommand;

        /// <summary>
        /// Cached with ??= so the timer holds a single command instance for the view's lifetime,
        /// unlike the expression-bodied commands above.
        /// </summary>
        public IMvxCommand ButtonTitleChangedCommand => _buttonTitleChangedCommand ??= new MvxAsyncCommand(() =>
        {
            RepeatConfirmCodeButtonTitle = Timer.ButtonTitle;
            return Task.FromResult(true);
        });

        private IMvxCommand _buttonAvailableCommand;

        public IMvxCommand ButtonAvailableCommand => _buttonAvailableCommand ??= new MvxAsyncCommand(() =>
        {
            // Only raises the change notification; the value itself is read from Timer.TimeIsOver.
            return RaisePropertyChanged(() => RepeatConfirmCodeButtonAvailable);
        });

        #endregion Commands

        /// <summary>
        /// True only when the configuration exists and its flag is true; a null configuration gives
        /// false.
        /// </summary>
        protected virtual bool ConfirmCodeAsNewPassword   => Configuration?.ConfirmCodeAsNewPassword == true;
        /// <summary>
        /// Null skips the subscription call; true confirms and false rejects.
        /// </summary>
        protected         bool? SubscriptionConfirm       { get; set; }

        protected         SignUpConfirmCodeViewModelConfig     Configuration                       { get; }

        private string _repeatConfirmCodeButtonTitle;

        public string RepeatConfirmCodeButtonTitle
        {
            get { return _repeatConfirmCodeButtonTitle; }
            set { SetProperty(ref _repeatConfirmCodeButtonTitle, value); }
        }

        public bool RepeatConfirmCodeButtonAvailable => Timer.TimeIsOver;

        public override string Title => this[$"{nameof(SignUpConfirmCodeViewModel)}.{nameof(Title)}"];
        public CodeConfirmTimer Timer { get; set; }


        public  string                  ConfirmCode                     {
            get => _confirmCode ?? string.Empty;
            set {
                SetProperty(ref _confirmCode, value);


                // The length is compared as a string against MaxCodeLength. For example,
                // MaxCodeLength "4" and code "1234" give "4" == "4", so submit starts. If
                // MaxCodeLength is null, no length matches and submit never starts on its own.
                if (_confirmCode.Length.ToString() == MaxCodeLength)
                {
                    // The call is not awaited, so the setter returns while the submit runs.
                    DoSubmitCommand();
                }
            }
        }

        public  string ContactText
        {
            get { return _contactText; }
            set { SetProperty(ref _contactText, value); }
        }

        /// <summary>
        /// The setter is internal, so outside the assembly the value is set only through this
        /// class, by Prepare.
        /// </summary>
        public  string                  MaxCodeLength                   { get => _maxCodeLength;        internal set => SetProperty(ref _maxCodeLength, value); }




        protected         IUserInformService    UserInformService       { get; }

        public SignUpConfirmCodeViewModel(ISignUpProvider signUpProvider, SignUpConfigurator configurator)
        {
            _signUpProvider     = signUpProvider;

            UserInformService   = signUpProvider.UserInformService;

            Configuration       = configurator.Configuration?.SignUpConfirmCodeViewModel;
        }

        /// <summary>
        /// The resend call runs inside SendApiCommand. The timer restarts after it, whatever the
        /// call returned.
        /// </summary>
        protected virtual async Task DoRepeatConfirmCodeCommand()
        {
            await this.SendApiCommand(async (context) =>
            {
                await UserInformService.PostPhoneConfirmCodeAgain(); 
            });
            await Timer.Restart();
        }

        protected virtual async Task DoSubmitCommand()
        {
            await this.SendApiCommand(async (context) =>
            {
                bool confirmed;
                if (ConfirmCodeAsNewPassword)
                    confirmed = await SendConfirmCodeWithNewPassword(context);
                else
                    confirmed = await SendConfirmCode(context);

                // On a failed confirmation the screen stays open so the user can enter the code
                // again.
                if (!confirmed)
                    return;

                // These two calls run in sequence whatever the earlier one returned, and their
                // bool results are discarded. Only a failed confirmation or an exception stops the
                // screen from closing with Success.
                await SendAcceptOffer(context);
                await SendSubscriptionsConfirm(context);

                await NavigationService!.Close(this, ConfirmCodeResult.Success);
            });
        }

        /// <summary>
        /// Closes with Cancel as the navigation result, which the caller can tell apart from
        /// Success.
        /// </summary>
        protected virtual Task DoCancelCommand() =>
            NavigationService.Close(this, ConfirmCodeResult.Cancel);

        protected async Task<bool> SendConfirmCode(ApiMethodContext context)
        {
            // Passes null as the second argument, so no new password is sent with the code.
            var result  = await UserInformService.PostPhoneConfirmCode(ConfirmCode, null, context);

            if (result.HasErrors)
                return false;

            // The token is built from the auth data in the reply. Whether the provider accepts it
            // decides whether submit goes on.
            return await _signUpProvider.UpdateOAuthToken(OAuthToken.FromAuthResult(result.ResultModel.Data));
        }

        protected async Task<bool> SendConfirmCodeWithNewPassword(ApiMethodContext context)
        {
            // Sends the confirmation code as both the code and the second argument, which the
            // ConfirmCodeAsNewPassword flag uses as the new password.
            var result  = await UserInformService.PostPhoneConfirmCode(ConfirmCode, ConfirmCode, context);

            if (result.HasErrors)
                return false;

            return await _signUpProvider.UpdateOAuthToken(OAuthToken.FromAuthResult(result.ResultModel.Data));
        }

        protected async Task<bool> SendAcceptOffer(ApiMethodContext context)
        {
            var result  = await UserInformService.AcceptOffer(context);

            // Success here means the reply carries a result; the submit flow does not check it.
            return result.HasResult;
        }
        
        protected async Task<bool> SendSubscriptionsConfirm(ApiMethodContext context)
        {
            // With no subscription choice, no API call is made.
            if (!SubscriptionConfirm.HasValue)
                return false;

            var result  = SubscriptionConfirm.Value
                ? await UserInformService.PostSubscriptionsConfirm(context)
                : await UserInformService.PostSubscriptionsReject(context);

            return result.HasResult;
        }


        public override void Prepare(ConfirmCodeNavParams parameter)
        {
            // Supplies the values that the code setter and the subscription step read, so it must
            // run before the user enters a code.
            ContactText = parameter.Contact;
            MaxCodeLength = parameter.CodeLength;
            SubscriptionConfirm = parameter.SubscriptionConfirm;
        }

        public override async void ViewCreated()
        {
            base.ViewCreated();
            
            // The timer is created here, after the view exists, and it gets the two cached
            // commands so it can update the button title and availability as time passes.
            Timer = new CodeConfirmTimer(ButtonTitleChangedCommand, ButtonAvailableCommand);
            await Timer.Start();
            
        }
    }
}
