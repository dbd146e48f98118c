/*
 * Drives the last step of a password reset. Prepare stores the contact and code length from the
 * navigation parameters, and ViewCreated starts a CodeConfirmTimer that pushes its button title
 * and availability back through two cached commands. The repeat command sends the code again and
 * restarts that timer. Submit validates the password pair and the confirm model, calls
 * ResetConfirm, and on success logs in with the returned tokens. After an alert, StepAfterLogin
 * either lets SignUpProvider continue registration, switches to the main presentation, or reports
 * the login error.
 */
using FluentValidation;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;
using Caldavex.Module.ResetPassword.ViewModels.Validators;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace Caldavex.Module.ResetPassword.ViewModels
{
    /// <summary>
    /// Вью модель подтверждения кода и смены пароля в рамках процедуры сброса пароля
    /// </summary>
    public class RPCodeConfirmAndSetNewPasswordViewModel : BasePasswordViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, IRPCodeConfirmAndSetNewPasswordViewModel
    {
        #region Commands
        /// <summary>
        /// Команда, выполняемая при изменении текста кнопки повтора кода
        /// </summary>
        private IMvxCommand _buttonTitleChangedCommand;
        /// <summary>
        /// Команда, выполняемая при завершении обратного отсчёта
        /// </summary>
        private IMvxCommand _buttonAvailableCommand;

        /// <summary>
        /// Выполняет сброс пароля
        /// </summary>
        public virtual IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// Выполняет отмену процедуры сброса пароля
        /// </summary>
        public override IMvxCommand CancelCommand => new MvxAsyncCommand(DoCancelCommand);

        /// <summary>
        /// Выполняет неверный контакт
        /// </summary>
        public virtual IMvxCommand WrongContactCommand => CancelCommand;

        /// <summary>
        /// Выполняет повторную отправку кода подтверждения
        /// </summary>
        public IMvxCommand RepeatConfirmCodeCommand => new MvxAsyncCommand(DoRepeatConfirmCodeCommand);

        /// <summary>
        /// Выполняет изменение текста кнопки
        /// </summary>
        public IMvxCommand ButtonTitleChangedCommand => _buttonTitleChangedCommand ??= new MvxAsyncCommand(() =>
        {
            // The timer is given this command in ViewCreated; the timer's current title is copied
            // into the bound property, and a null Timer yields a null title.
            RepeatConfirmCodeButtonTitle = Timer?.ButtonTitle;

            // The command needs a Task, but the work is synchronous, so an already completed task
            // is returned.
            return Task.FromResult(true);
        });

        /// <summary>
        /// Обновляет признак доступности кнопки повтора кода
        /// </summary>
        public IMvxCommand ButtonAvailableCommand => _buttonAvailableCommand ??= new MvxAsyncCommand(() => RaisePropertyChanged(() => RepeatConfirmCodeButtonAvailable));
        #endregion

        #region Property
        /// <summary>
        /// The text comes from the base class indexer, keyed by this string.
        /// </summary>
        public override string Title => this["RPCodeConfirmAndSetNewPasswordViewModel.Title"];
        /// <summary>
        /// Stays null until ViewCreated, and RepeatConfirmCodeButtonAvailable treats a null timer
        /// as available (true).
        /// </summary>
        public CodeConfirmTimer Timer { get; set; }

        /// <summary>
        /// Код подтверждения
        /// </summary>
        public string ConfirmCode
        {
            // Replaces null with an empty string, so the getter never returns null before a value
            // is bound.
            get => _confirmCode ??= string.Empty;

            // SetProperty stores the value and raises PropertyChanged when it changes, which keeps
            // the view in sync.
            set => SetProperty(ref _confirmCode, value);
        }
        private string _confirmCode;

        /// <summary>
        /// Максимальная длина кода подтверждения
        /// </summary>
        public string MaxCodeLength { get => _maxCodeLength; private set => SetProperty(ref _maxCodeLength, value); }
        /// <summary>
        /// Kept as a string, copied as is from ConfirmCodeNavParams.CodeLength in Prepare.
        /// </summary>
        private string _maxCodeLength;

        /// <summary>
        /// Признак, показывать текст подтверждения
        /// </summary>
        public bool IsShowConfirmText => !string.IsNullOrEmpty(ConfirmText);

        /// <summary>
        /// Текст подтверждения
        /// </summary>
        public string ConfirmText => this["RPCodeConfirmAndSetNewPasswordViewModel.Texts.ConfirmText"] ?? string.Empty;

        /// <summary>
        /// Контакт
        /// </summary>
        public string ContactText { get => _contactText ??= string.Empty; private set => SetProperty(ref _contactText, value); }
        /// <summary>
        /// Set in Prepare and used as NotifierIdentity both for sending the code again and for
        /// confirming.
        /// </summary>
        private string _contactText;

        /// <summary>
        /// Заголовок кнопки повтора кода подтверждения
        /// </summary>
        public string RepeatConfirmCodeButtonTitle { get => _repeatConfirmCodeButtonTitle; set => SetProperty(ref _repeatConfirmCodeButtonTitle, value); }
        /// <summary>
        /// Written by ButtonTitleChangedCommand from the timer's ButtonTitle.
        /// </summary>
        private string _repeatConfirmCodeButtonTitle;

        /// <summary>
        /// Признак доступности кнопки повтора кода подтверждения
        /// </summary>
        public bool RepeatConfirmCodeButtonAvailable => Timer?.TimeIsOver ?? true;

        /// <summary>
        /// Сервис обработки пароля
        /// </summary>
        protected IGatewayPasswordService PasswordService { get; }

        /// <summary>
        /// Провайдер пользователя
        /// </summary>
        protected IUserProvider UserProvider { get; }

        /// <summary>
        /// Провайдер регистрации
        /// </summary>
        protected ISignUpProvider SignUpProvider { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// passwordRequirements goes to the base password view model; the other services are kept
        /// for the reset, login and registration steps.
        /// </summary>
        public RPCodeConfirmAndSetNewPasswordViewModel(IGatewayPasswordService passwordService, IPasswordRequirementsService passwordRequirements, IUserProvider userProvider, ISignUpProvider signUpProvider) : base(passwordRequirements)
        {
            PasswordService = passwordService;
            UserProvider = userProvider;
            SignUpProvider = signUpProvider;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Requests a new code for the same contact, then restarts the countdown.
        /// </summary>
        protected virtual async Task DoRepeatConfirmCodeCommand()
        {
            // SendApiCommand supplies the context, and the start model is validated inside the
            // lambda, before ResetStart is reached.
            await this.SendApiCommand(context =>
                {
                    var startModel = new ResetPasswordStartModel { NotifierIdentity = ContactText };
                    this.ValidateDataAndThrow<RPStartModelValidator>(startModel);

                    return PasswordService.ResetStart(startModel, context);
                });

            // The timer exists only after ViewCreated, so before that no restart happens.
            if (Timer != null)
            {
                await Timer?.Restart();
            }
        }

        protected virtual async Task DoSubmitCommand()
        {
            // Validation, the reset call, login, the alert and the next navigation step all run
            // inside one API command lambda.
            await this.SendApiCommand(async (context) =>
            {
                // Carries the contact, the code typed by the user and the new password.
                var confirmModel = new ResetPasswordConfirmModel
                {
                    NotifierIdentity = ContactText,
                    NewPassword = NewPasswordText,
                    ConfirmCode = ConfirmCode
                };

                // A separate model for the password pair, checked by the core
                // NewPasswordValidator.
                var newPasswordData = new NewPasswordData
                {
                    ConfirmPassowrd = ConfirmPasswordText,
                    NewPassword = NewPasswordText
                };

                // Both checks run before ResetConfirm is called, the password pair first.
                this.ValidateDataAndThrow<Core.ViewModels.Validators.NewPasswordValidator>(newPasswordData);
                this.ValidateDataAndThrow<RPConfirmModelValidator>(confirmModel);

                var result = await PasswordService.ResetConfirm(confirmModel, context);
                // Stays null unless the reset succeeds, and StepAfterLogin treats null as failure.
                AuthResultModel resultAuth = null;

                if (result.State == ResultState.Success)
                {
                    // The tokens from the reset result are built into an OAuthToken of the
                    // IdentityPassword provider type and passed to Login.
                    resultAuth = await UserProvider.Login(new OAuthToken
                                                          (
                                                          providerType: OAuthProviderType.IdentityPassword,
                                                          access_Token: result.ResultModel.Data.Access_token,
                                                          refresh_Token: result.ResultModel.Data.Refresh_token,
                                                          token_Type: result.ResultModel.Data.Token_type
                                                          ));
                }

                await AlertAsync(this["RPCodeConfirmAndSetNewPasswordViewModel.Alerts.Success.Text"], this["RPCodeConfirmAndSetNewPasswordViewModel.Alerts.Success.Title"]);

                // Runs only after the alert task completes, and receives null when no login took
                // place.
                await StepAfterLogin(resultAuth);
            });
        }

        protected virtual async Task StepAfterLogin(AuthResultModel result)
        {
            // Requires a non-null login result whose IsSuccess is true.
            if (result != null && result.IsSuccess)
            {
                // When SignUpProvider reports that registration continues, this view stops here
                // and does not go to the main presentation.
                if (await NeedContinueRegistration())
                {
                    return;
                }

                // Otherwise the main presentation hint switches the app to the main screen.
                NavigationService.ChangePresentation(new ToMainPresentationHint());
            }
            else
            {
                // With a null result the ?. operator passes null as the error text.
                ReportError(result?.ErrorText);
            }
        }

        /// <summary>
        /// Wraps ContinueRegistration so subclasses can reuse the check.
        /// </summary>
        protected async Task<bool> NeedContinueRegistration() => await SignUpProvider.ContinueRegistration();

        /// <summary>
        /// Closes with the Cancel result, and WrongContactCommand reuses CancelCommand, so both
        /// return the same result.
        /// </summary>
        protected virtual Task DoCancelCommand() => NavigationService.Close(this, ConfirmCodeResult.Cancel);
        #endregion

        #region Overrided methods
        public override void Prepare(ConfirmCodeNavParams parameter)
        {
            // Contact and code length are taken from the navigation parameters before the view is
            // created.
            ContactText = parameter.Contact;
            MaxCodeLength = parameter.CodeLength;
        }

        public override async void ViewCreated()
        {
            // Base setup runs before the timer is created.
            base.ViewCreated();

            // The ??= caching gives the timer the same two command instances it later invokes for
            // title changes and for the end of the countdown.
            Timer = new CodeConfirmTimer(ButtonTitleChangedCommand, ButtonAvailableCommand);

            // Once started, RepeatConfirmCodeButtonAvailable follows Timer.TimeIsOver instead of
            // defaulting to true.
            await Timer.Start();
        }
        #endregion
    }
}
