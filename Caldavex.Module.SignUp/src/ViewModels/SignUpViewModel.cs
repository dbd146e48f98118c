/*
 * Runs the phone-number sign-up form: it collects a phone number in the current input format, an
 * optional referral code and the consent checkboxes, then asks the server to send a confirmation
 * code and opens the code-entry screen. Prepare takes the phone formats and the social-login flag
 * from the navigation parameters. Initialize then reads the subscription state and, if no formats
 * were passed in, loads them through the phone settings helper with a cancellable token. On
 * submit, the referral code is checked or registered first, then the phone is validated and
 * posted. After the code is confirmed, the provider decides which registration step comes next.
 */
using MvvmCross;
using MvvmCross.Commands;
using Caldavex.Core;
using Caldavex.Core.Configs;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.SignUp.Configs;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.SignUp.ViewModels
{
	/// <summary>
	/// Вьюмодель регистрации
	/// </summary>
	public class SignUpViewModel : BaseViewModel<PhoneNavParams>, ISignUpViewModel
    {
        /// <summary>
        /// Ключ навигации
        /// </summary>
        public const string NavigationKey = "SignUpViewModel";

        /// <summary>
        /// Backing fields for the consent checkboxes; their setters also raise a change for
        /// SubmitButtonEnable.
        /// </summary>
        private bool _acceptOffer;
        private bool _entryFromSocial;
        private bool _acceptPrivacy;
        private bool _acceptSubscription;
        private string _errorFromPhone;


        private PhoneInputData _inputData;
        private PhoneNavParams _navParameter;

        /// <summary>
        /// Created lazily by ReferrerInputText, so its hint text is localized on first read.
        /// </summary>
        private CardInputData _referrerInputText;
        /// <summary>
        /// Holds the token source for the phone-format load started in Initialize;
        /// CreateCancellationToken replaces it and DestroyCancellationToken cancels it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Команда отправки формы
        /// </summary>
        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// Команда перехода на экран оферты настоящего соглашения
        /// </summary>
        public virtual IMvxCommand ToSignUpOfferCommand => new MvxAsyncCommand(() => NavigationService.Navigate<SignUpOfferViewModel>());

        /// <summary>
        /// Команда перехода на страницу с политикой конфиденциальности
        /// </summary>
        public IMvxCommand OpenPrivacyPolicyCommand => new MvxAsyncCommand(() => NavigationService.Navigate<SignUpPrivacyViewModel>());

        /// <inheritdoc/>
        public override IMvxCommand CancelCommand => new MvxCommand(() =>
        {
            // The provider cancels the registration before the screen closes.
            SignUpProvider.CancelRegistration();
            NavigationService.Close(this);
        });

        /// <summary>
        /// Cached after first use, unlike the other commands, which create a new command on every
        /// read.
        /// </summary>
        private IMvxCommand _changePhoneCommand;
        /// <summary>
        /// Команда смены правил валидации номера телефона
        /// </summary>
        public virtual IMvxCommand ChangePhoneCommand => _changePhoneCommand 
               ?? (_changePhoneCommand = new MvxCommand(DoChangePhoneCommand));

        private IList<PhoneInputData> _inputDatas;
        private bool _hasInputDatas;
        /// <summary>
        /// Resolved from the IoC container in the constructor instead of being injected.
        /// </summary>
        private ProfileConfigurator ConfigurationProfile { get; }
        private SignUpViewModelConfig ConfigurationSignUp { get; }

        /// <summary>
        /// True если чекер подписки необходимо отображать
        /// Отримуеться состояние подписки и если оно не нулевое то выбор подписки нужно отображать
        /// </summary>
        public bool SubscriptionVisible { get; set; }

        /// <summary>
        /// Set in Initialize when the subscription state is DeclineSubscription; it is used only by
        /// SubmitButtonEnable.
        /// </summary>
        private bool BlockContinue { get; set; }

        /// <inheritdoc/>
        public override string Title => this["SignUpViewModel.Title"];

        /// <summary>
        /// Вход из соц. сетей в основное приложение
        /// </summary>
        public bool EntryFromSocial
        {
            get => _entryFromSocial;
            set => SetProperty(ref _entryFromSocial, value);
        }

        /// <summary>
        /// Сообщение ошибки введенного телефона
        /// </summary>
        public string ErrorFromPhone 
        { 
            get => _errorFromPhone;
            private set => SetProperty(ref _errorFromPhone, value);
        }

        /// <summary>
        /// Используется ли поле реферальной программы
        /// </summary>
        public bool UseReferalSystem => ConfigurationProfile.Configuration.ReferralSystem.Enabled;

        /// <summary>
        /// Данные о вводимых данных для регистрации
        /// </summary>
        public virtual PhoneInputData InputData
        {
            get => _inputData;
            private set => SetProperty(ref _inputData, value);
        }

        /// <summary>
        /// Данные о вводимых данных для регистрации
        /// </summary>
        protected IList<PhoneInputData> InputDatas
        {
            get => _inputDatas;
            set
            {
                SetProperty(ref _inputDatas, value);
                // More than one format enables the format switch: a list of 1 gives false, a list
                // of 2 gives true, and null gives false.
                HasInputDatas = value != null && value.Count > 1;
            }
        }

        /// <summary>
        /// Данные о вводимом коде реферальной программы
        /// </summary>
        public virtual CardInputData ReferrerInputText => _referrerInputText
               ?? (_referrerInputText = new CardInputData() { Hint = this["SignUpViewModel.Referrer.Placeholder"] });

        /// <summary>
        /// Флаг, отвечающий за чек-бокс принятия условий договоров
        /// </summary>
        public bool AcceptOffer
        {
            get => _acceptOffer;
            set 
            {
                SetProperty(ref _acceptOffer, value);
                RaisePropertyChanged(() => SubmitButtonEnable);
            }
        }

        /// <summary>
        /// Флаг, отвечающий за чек-бокс принятия условий конфиденциальности
        /// </summary>
        public bool AcceptPrivacy 
        {
            get => _acceptPrivacy;
            set
            {
                SetProperty(ref _acceptPrivacy, value);
                RaisePropertyChanged(() => SubmitButtonEnable);
            }
        }
        /// <summary>
        /// Флаг, отвечающий за чек-бокс принятия условий коммуникаций
        /// </summary>
        public bool AcceptSubscription
        {
            get => _acceptSubscription;
            set
            {
                SetProperty(ref _acceptSubscription, value);
                RaisePropertyChanged(() => SubmitButtonEnable);
            }
        }

        /// <summary>
        /// Кнопка регистрации возможна
        /// </summary>
        public bool SubmitButtonEnable => AcceptOffer && AcceptPrivacy && (!SubscriptionVisible || AcceptSubscription || !BlockContinue);

        /// <summary>
        /// Есть ли несколько вариантов правил ввода номера телефона
        /// </summary>
        public bool HasInputDatas 
        { 
            get => _hasInputDatas;
            set => SetProperty(ref _hasInputDatas, value);
        }

        /// <summary>
        /// Провайдер регистрации
        /// </summary>
        protected ISignUpProvider SignUpProvider { get; }

        /// <summary>
        /// Сервис работы с пользователем до регистрации
        /// </summary>
        protected IUserInformService UserInformService { get; }

        /// <summary>
        /// Настройки телефона сервис
        /// </summary>
        protected IPhoneSettingsService PhoneSettingsService { get; }

        /// <summary>
        /// Настройки телефона сервис
        /// </summary>
        protected IPhoneSettingsHelper PhoneSettingsHelper { get; }

        public SignUpViewModel(ISignUpProvider signUpProvider,
            IPhoneSettingsService phoneSettingsService,
            IPhoneSettingsHelper phoneSettingsHelper)
        {
            SignUpProvider = signUpProvider;
            PhoneSettingsService = phoneSettingsService;
            PhoneSettingsHelper = phoneSettingsHelper;
            // The user-inform service is taken from the provider, so both use the same instance.
            UserInformService = signUpProvider.UserInformService;
            ConfigurationProfile = Mvx.IoCProvider.Resolve<ProfileConfigurator>();
            // Starts from the base phone format so InputData is never null, even when Prepare
            // receives null.
            InputData = PhoneInputData.BaseSetup();
            ConfigurationSignUp = Mvx.IoCProvider.Resolve<SignUpConfigurator>()?.Configuration?.SignUpViewModel;

            // The subscription checkbox starts from the configured SubscriptionEnable value; the
            // backing field is written directly, so no change notification is raised.
            _acceptSubscription = ConfigurationSignUp.SubscriptionEnable;
        }

        /// <summary>
        /// Обработка смены правил номера телефона
        /// </summary>
        protected virtual void DoChangePhoneCommand()
        {
            // If no phone settings helper is registered, the command returns without doing
            // anything.
            if (!Mvx.IoCProvider.TryResolve(out IPhoneSettingsHelper phoneHelpers))
            {
                return;
            }

            // The helper gets the list of available formats and writes the chosen one back through
            // the callback, which raises the InputData change.
            phoneHelpers.ChangePhoneSettings(InputDatas, val => InputData = val);
        }

        /// <summary>
        /// Обработка команды отправки формы
        /// </summary>
        protected virtual async Task DoSubmitCommand()
        {
            try
            {
                // The finally block hides the loader on every exit, including the early returns
                // below.
                ShowLoading();

                // Попытка пути реферальной программы
                if (!await TryAddReferralProgram().ConfigureAwait(true))
                {
                    return;
                }

                var codeApiResult = await this.SendApiCommand(
                    async context =>
                    {
                        // Validation runs inside the API command, so the exception it throws on
                        // invalid data goes through SendApiCommand's error handling instead of
                        // escaping this method.
                        DataValidationBeforeSubmit();
                        await ActionBeforeSubmit(context);
                        return await UserInformService.PostPhone(InputData.ToString(), context);
                    }).ConfigureAwait(true);

                // A null result or a result with errors stops the flow; the confirmation screen is
                // not opened.
                if (codeApiResult is null || codeApiResult.HasErrors)
                {
                    return;
                }

                // Hidden before navigating so the loader is not left over the confirmation screen
                // while it is awaited.
                HideLoading();
                await this.SendApiCommand(
                    async context =>
                    {
                        // The subscription consent is sent only if the checkbox was shown;
                        // otherwise null leaves the choice unset instead of sending false.
                        bool? buildSubscription = null;
                        if (SubscriptionVisible)
                        {
                            buildSubscription = AcceptSubscription;
                        }
                        var parameters = new ConfirmCodeNavParams()
                        {
                            Contact = InputData.Text,
                            CodeLength = codeApiResult.ResultModel?.Data?.CodeLength.ToString(),
                            SubscriptionConfirm = buildSubscription
                        };

                        // Awaits the confirmation screen's result, so this command stays pending
                        // until that screen closes.
                        ConfirmCodeResult confirmResult = await NavigationService.Navigate<SignUpConfirmCodeViewModel,
                            ConfirmCodeNavParams,
                            ConfirmCodeResult>(parameters).ConfigureAwait(true);

                        if (confirmResult?.State == ConfirmCodeResult.ResultState.Confirmed)
                        {
                            // The next step is started only when the code was confirmed; a
                            // cancelled or missing result ends the flow, and the returned flag is
                            // ignored.
                            _ = await SignUpProvider.TryShowNextRegistrationAction().ConfigureAwait(true);
                        }

                    }).ConfigureAwait(true);
            }
            finally
            {
                HideLoading();
            }
        }

        /// <summary>
        /// Добавить код реферальной программы для клиента, если была указана
        /// </summary>
        protected async Task<bool> TryAddReferralProgram()
        {
            // With an empty referral field the method returns true and makes no API call.
            if (!string.IsNullOrEmpty(ReferrerInputText?.Value))
            {
                ResultWrapper<ResultModelOfReferrerInfoViewModel> referrerResult = await this.SendApiCommand(
                    async context => await UserInformService.GetReferrer(context), null, null, false, 0, false);

                // If the server already holds a referrer link, nothing is added: the same code
                // passes, and a different code shows an alert and blocks submission.
                if (!string.IsNullOrEmpty(referrerResult?.ResultModel?.Data?.ReferrerLink))
                {
                    if (referrerResult.ResultModel?.Data?.ReferrerLink != ReferrerInputText?.Value)
                    {
                        await UserDialogs.AlertAsync(Localize.GetText("SignUpViewModel.Errors.ReferrerExists"),
                            Localize.GetText("Validator.Title"));
                        return false;
                    }
                }
                else
                {
                    // With no referrer on the server, the form is validated and the entered code
                    // is registered as a Caldavex-type referrer.
                    var result = await this.SendApiCommand(
                    async context =>
                    {
                        DataValidationBeforeSubmit();
                        var referrerInfo = new ReferrerInfo()
                        {
                            Type = ReferrerCodeType.Caldavex,
                            Code = ReferrerInputText.Value
                        };
                        return await UserInformService.AddReferrer(referrerInfo, context).ConfigureAwait(true);

                    }, null, null, false, 0, true).ConfigureAwait(true);
                    // A failed add returns false, so DoSubmitCommand stops before posting the
                    // phone.
                    if (result is null || result.HasErrors)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Действия перед отправкой данных для регистрации
        /// </summary>
        /// <param name="context">Контекст вызова апи метода</param>
        /// <returns>Task</returns>
        protected virtual Task ActionBeforeSubmit(ApiMethodContext context)
        {
            // Default hook that does nothing; subclasses override it to do extra work inside the
            // same API context before the phone is posted.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Валидация данных перед отправкой данных для регистрации
        /// </summary>
        protected virtual void DataValidationBeforeSubmit()
        {
            // Валидация данных
            this.ValidateDataAndThrow<PhoneInputValidator>(InputData);
           
            // The referral code is validated only when it is entered, because the field is
            // optional.
            if (!string.IsNullOrEmpty(ReferrerInputText?.Value))
            {
                this.ValidateDataAndThrow<CardInputValidator>(ReferrerInputText);
            }
        }

        /// <inheritdoc/>
        public override void Prepare(PhoneNavParams parameter)
        {
            // A null parameter leaves the constructor defaults in place, and Initialize will then
            // load the phone formats.
            if (parameter is null)
            {
                return;
            }
            _navParameter = parameter;
            if (_navParameter.CurrentInputData is not null)
            {
                // A preselected format replaces the base setup; otherwise the one from the
                // constructor is kept.
                InputData = _navParameter.CurrentInputData;
            }
            // Assigned even when null; a null value makes Initialize load the formats from
            // settings.
            InputDatas = _navParameter.InputDatas;

            // Only the text "true" or "false" (in any letter case) in Data["fromSocial"] changes
            // EntryFromSocial; a missing key or other text leaves it false.
            if (_navParameter.Data is not null
                && _navParameter.Data.ContainsKey("fromSocial")
                && bool.TryParse(_navParameter.Data["fromSocial"], out var result))
            {
                EntryFromSocial = result;
            }
        }

        /// <inheritdoc/>
        public override async Task Initialize()
        {
            await base.Initialize();
            // проверка на наличие подписки
            var subscriptionStatus = await SignUpProvider.GetSubscriptionsState();
            // A null state hides the subscription checkbox; any non-null state shows it.
            if (subscriptionStatus != null)
            {
                SubscriptionVisible = true;
                BlockContinue = subscriptionStatus == ActionState.DeclineSubscription;
            }

            // если правила валидации не прислали - грузим настроечный
            if (InputDatas is null)
            {
                // The helper updates InputData and InputDatas through the callbacks; setting
                // InputDatas also recalculates HasInputDatas.
                await PhoneSettingsHelper.GetPhoneMaskAsync(InputData, val => InputData = val, inputeDatas =>
                {
                    InputDatas = inputeDatas;
                },
                    CreateCancellationToken());
            }
        }

        /// <summary>
        /// Получить токен отмены операции
        /// </summary>
        protected virtual CancellationToken CreateCancellationToken()
        {
            // Any earlier source is cancelled and disposed first, so only the latest load can
            // still be running.
            DestroyCancellationToken();
            _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
            return _cancellationTokenSource.Token;
        }

        /// <summary>
        /// Уничтожить токен отмены операции
        /// </summary>
        protected virtual void DestroyCancellationToken()
        {
            // Null-conditional calls make this safe to call repeatedly or before any token exists.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Cancels a phone-format load that is still running once the screen goes away.
            DestroyCancellationToken();
        }
    }
}
