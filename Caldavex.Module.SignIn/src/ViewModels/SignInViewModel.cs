/*
 * Drives the sign-in screen, which has phone-and-password login plus a list of social providers.
 * Initialize loads the phone input settings into InputDatas and InputData, either at once or when
 * connectivity reaches the Internet. LoadOnDemandItems supplies one provider cell per usable
 * provider, and each cell's command obtains an OAuth token. SocialLogin then either routes to
 * sign-up or logs in. Submit validates the input and logs in, going to a code-confirmation screen
 * when a two-factor token comes back. Successful logins pass through StepAfterLogin, and the
 * current InputData and InputDatas travel with every navigation to reset-password and sign-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Screens.Social;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.SignIn.ViewModels.Elements;
using Caldavex.Module.SignIn.ViewModels.Interfaces;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using NavigationScheme = Caldavex.Core.Navigation.NavigationScheme;

namespace Caldavex.Module.SignIn.ViewModels
{
    public class SignInViewModel : BaseCollectionViewModel<OAuthCellElement>, ISignInViewModel
    {
        public const string NavigationKey = "SignInViewModel";
        private CancellationTokenSource _cancellationTokenSource;
        private PhoneInputData _inputData;
        private string _password;
        private IMvxCommand _changePhoneCommand;
        private IMvxCommand _submitCommand;
        /// <summary>
        /// Backs HasInputDatas. It is set only when phone settings load, and is true only when more
        /// than one choice exists.
        /// </summary>
        private bool _hasInputDatas;

        protected INotificationsProvider NotificationsProvider = Mvx.IoCProvider.Resolve<INotificationsProvider>();

        /// <summary>
        /// Resolved from the container on every access rather than kept in a field.
        /// </summary>
        private static IConnectivity Connectivity => Mvx.IoCProvider.Resolve<IConnectivity>();

        /// <summary>
        ///     Инициализация экрана
        /// </summary>
        /// <param name="userProvider"></param>
        /// <param name="oauthService"></param>
        /// <param name="registrationService"></param>
        /// <param name="captchaService"></param>
        /// <param name="phoneSettingsService"></param>
        /// <param name="signUpProvider"></param>
        /// <param name="currentUserContext"></param>
        /// <param name="cardService"></param>
        public SignInViewModel(IUserProvider userProvider, IOAuthService oauthService, IGatewayRegistrationService registrationService,
            ICaptchaService captchaService, IPhoneSettingsService phoneSettingsService, ISignUpProvider signUpProvider,
            ICurrentUserContext currentUserContext, IGatewayCardsService cardService)
        {
            UserProvider = userProvider;
            OauthService = oauthService;
            RegistrationService = registrationService;
            PhoneSettingsService = phoneSettingsService;
            CaptchaService = captchaService;
            SignUpProvider = signUpProvider;
            UserContext = currentUserContext;
            CardsService = cardService;
            // Gives InputData a starting value before any phone settings arrive, since submit and
            // sign-up read it.
            InputData = PhoneInputData.BaseSetup();
        }

        #region IMvxCommands

        /// <summary>
        /// A new command instance is created on each read, unlike SubmitCommand.
        /// </summary>
        public IMvxCommand SignUpCommand => new MvxAsyncCommand(DoSignUpCommand);

        /// <summary>
        /// Cached after the first read, so the instance checked in OnCancelExecute is the one the
        /// view executed.
        /// </summary>
        public IMvxCommand SubmitCommand => _submitCommand ?? (_submitCommand = new MvxAsyncCommand(() => DoSubmitCommand()));

        public virtual IMvxCommand ResetPasswordCommand => new MvxAsyncCommand(DoResetPasswordCommand);

        /// <summary>
        /// A new command is built on each read. StepAfterLogin executes it to run OnCancelExecute,
        /// which closes this screen.
        /// </summary>
        public override IMvxCommand CancelCommand => new MvxCommand(OnCancelExecute);

        public virtual IMvxCommand ChangePhoneCommand => _changePhoneCommand ?? (_changePhoneCommand = new MvxCommand(DoChangePhoneCommand));

        #endregion

        #region member protected

        /// <summary>
        /// Code length handed to the confirm-code screen as a string. Nothing shown here changes
        /// it.
        /// </summary>
        private string _length = "6";

        protected IPhoneSettingsService PhoneSettingsService { get; }

        protected IOAuthService OauthService { get; }

        protected IUserProvider UserProvider { get; }

        protected IGatewayRegistrationService RegistrationService { get; }

        protected ICaptchaService CaptchaService { get; }

        protected ISignUpProvider SignUpProvider { get; }

        protected ICurrentUserContext UserContext { get; }

        protected IGatewayCardsService CardsService { get; }

        #endregion //end  member protected

        #region member public

        /// <summary>
        ///     Признак того, что для аккаунта есть список элементов
        /// </summary>
        public bool HasItems => Items != null && Items.Count > 0;

        /// <summary>
        /// HasItems is computed from Items, so replacing the collection re-announces it. Adding to
        /// the same collection goes through no setter here and raises nothing.
        /// </summary>
        public override ExtendedObservableCollection<OAuthCellElement> Items
        {
            get => base.Items;
            set
            {
                base.Items = value;
                RaisePropertyChanged(() => HasItems);
            }
        }

        public string Password
        {
            // A null stored by the setter is turned into an empty string on the next read, so
            // readers never get null.
            get => _password ?? (_password = string.Empty);
            set => SetProperty(ref _password, value);
        }

        public override string Title => this["SignInViewModel.Title"];

        /// <summary>
        /// Changed by the constructor, by GetInputData, and by the phone-settings helper's
        /// callback, all through SetProperty, so bindings are notified.
        /// </summary>
        public virtual PhoneInputData InputData
        {
            get => _inputData;
            private set => SetProperty(ref _inputData, value);
        }

        /// <summary>
        /// Null until GetInputData runs, and passed as it is to the helper and to navigation
        /// params.
        /// </summary>
        protected IList<PhoneInputData> InputDatas { get; set; }

        /// <summary>
        ///     Отключить вход через соц. сеть принудительно
        /// </summary>
        public virtual bool ForceDisableSocialAuth => Settings.Environment?.ServerSettings?.ForceDisableInputSocial == true;

        #endregion

        #region Methods

        /// <summary>
        /// Runs the cell's own command, passing the cell as the parameter, after checking
        /// CanExecute with null.
        /// </summary>
        protected override async Task DoItemClickCommand(OAuthCellElement item)
        {
            if (item.Command != null && item.Command.CanExecute(null))
                item.Command.Execute(item);
        }

        /// <summary>
        ///     Подгружает список провайдеров
        /// </summary>
        protected override async Task<IList<OAuthCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // When social login is forced off, no provider request is made at all.
            if (ForceDisableSocialAuth)
                return new List<OAuthCellElement>();

            // Errors from this call are checked through HasErrors below, and any failure simply
            // shows no providers.
            var context = ApiMethodContext.WithoutThrow();

            // Подгружаем экшны для входа
            var providersResult = await OauthService.ActualProviderTypes(context);

            if (providersResult.HasErrors)
            {
                // Если возникла ошибка, ничего не показываем
                return new List<OAuthCellElement>();
            }

            var providers = providersResult.ResultModel.Data;

            // Заполняем список
            var items = new ExtendedObservableCollection<OAuthCellElement>();
            foreach (var provider in providers)
            {
                // Providers without a type can't be mapped to a cell and are skipped.
                if (provider.ProviderType == null)
                    continue;

                if (provider.ProviderType == OAuthProviderType.AppleID)
                {
                    // На Android и на iOS 12 и ниже не добавляем в список
                    if (Settings.Environment.Platform == PlatformType.Android ||
                        Settings.Environment.Platform == PlatformType.iOS &&
                        new Version(Settings.Environment.DeviceInfoSettings.SystemVersion).Major <= 12) 
                        continue;
                }

                // The command captures this loop's provider, so each cell opens its own provider.
                // The Text getter still returns ProviderType.ToName() whatever is assigned here.
                items.Add(new OAuthCellElement
                {
                    ProviderType = provider.ProviderType.Value,
                    Text = provider.ProviderType.Value.ToName(),
                    Command = new MvxAsyncCommand(() => ShowSocialViewModel(provider.ProviderType.Value))
                });
            }

            return items;
        }

        /// <summary>
        /// Builds the route by key and checks CanNavigate first, so an unregistered screen is a
        /// no-op. The reset screen receives the current phone and the choice list.
        /// </summary>
        protected virtual async Task DoResetPasswordCommand()
        {
            var path = NavigationScheme.ViewModelBuilder
                .For("ResetPasswordForPhoneViewModel")
                .BuildAsString();

            if (!await NavigationService.CanNavigate(path))
                return;

            await NavigationService.Navigate(path, new PhoneNavParams(InputData, InputDatas));
        }

        protected virtual void DoChangePhoneCommand()
        {
            // If no phone-settings helper is registered, tapping the phone field does nothing.
            if (!Mvx.IoCProvider.TryResolve<IPhoneSettingsHelper>(out var phoneSettingsHelper))
            {
                return;
            }

            // The helper reports the chosen entry through this callback, which replaces InputData.
            phoneSettingsHelper.ChangePhoneSettings(InputDatas, val => { InputData = val;});
        }

        protected virtual async Task SocialLogin(OAuthToken oauthToken)
        {
            // A null token ends the flow with no message.
            if (oauthToken == null)
                return;

            await Task.Delay(TimeSpan.FromSeconds(1));

            // проверяем, зарегистрирован ли аккаунт
            var isRegistrationRequired = await this.SendApiCommand(async context =>
                await RegistrationService.IsRegistrationRequired(oauthToken));

            if (isRegistrationRequired)
            {
                // Если аккаунт не зарегистрирован, ведем на регистрацию
                var parameters = new Dictionary<string, string>
                {
                    {"accessToken", SerializeObject(oauthToken)},
                    {"fromSocial", true.ToString()}
                };

                // Goes through ShowSignUpViewModel, so the phone data is attached as well.
                await ShowSignUpViewModel("SignUpViewModel", parameters);
            }
            else
            {
                // Если аккаунт зарегистрирован, логинимся
                var result = await UserProvider.Login(oauthToken);
                await StepAfterLogin(result);
            }
        }

        /// <summary>
        /// Validation runs first inside the same delegate, so the login request follows only after
        /// both checks.
        /// </summary>
        protected virtual async Task DoSubmitCommand()
        {
            var result = await this.SendApiCommand(async context =>
            {
                DataValidationBeforeSubmit();

                // The formatted phone from InputData.ToString() is the login.
                return await UserProvider.Login(InputData.ToString(), Password);
            });

            // A null result ends the flow with no further step.
            if (result != null)
            {
                // Without a two-factor token the login is finished here. Otherwise the confirm
                // screen gets the contact, code length and token to complete it.
                if (string.IsNullOrEmpty(result.TF2Token))
                {
                    await StepAfterLogin(result);
                    return;
                }
                var param = new ConfirmCodeNavParams
                {
                    Contact = InputData.ToString(),
                    CodeLength = _length,
                    TwoFA = result.TF2Token
                };
                await NavigationService.Navigate<SignInConfirmCodeViewModel, ConfirmCodeNavParams>(param);
            }
        }

        /// <summary>
        /// A failed login reports its ErrorText and stays on this screen.
        /// </summary>
        protected virtual async Task StepAfterLogin(AuthResultModel result)
        {
            if (result.IsSuccess)
            {
                // The screen closes only when no unfinished registration has to be continued
                // first; closing runs on the main thread, then the member's main screen shows.
                if (!await NeedContinueRegistration())
                {
                    // Closing runs through CancelCommand, so a still-running submit is cancelled
                    // before the screen closes.
                    InvokeOnMainThread(() => { CancelCommand?.Execute(); }, true);
                    await NavigationService.ChangePresentation(new ToMainPresentationHint());
                }
            }
            else
            {
                ReportError(result.ErrorText);
            }
        }

        /// <summary>
        /// Simply forwards to the sign-up provider. A true result keeps the user on the
        /// registration path instead of the main screen.
        /// </summary>
        protected async Task<bool> NeedContinueRegistration()
        {
            return await SignUpProvider.ContinueRegistration();
        }

        /// <summary>
        /// async void, so callers can't await it and Initialize may finish before settings arrive.
        /// Every exception must be caught here, because nothing else would observe it.
        /// </summary>
        protected async void GetInputData()
        {
            try
            {
                var phoneSetting = await PhoneSettingsService.GetPhoneSettings();
                // Reset before the success check, so after a failed call the list is empty rather
                // than null.
                InputDatas = new List<PhoneInputData>();

                if (phoneSetting.ResultModel.Result.State == ResultState.Success)
                {
                    foreach (var result in phoneSetting.ResultModel.Data)
                    {
                        InputDatas.Add(PhoneInputData.FromPhoneSettingsViewModel(result));
                    }

                    // With no entries, InputData keeps its earlier value and HasInputDatas is left
                    // unchanged. With entries, the first is selected, and the picker flag is set
                    // only for two or more (3 entries gives true, 1 gives false).
                    if (InputDatas.Count != 0)
                    {
                        InputData = InputDatas.FirstOrDefault();
                        HasInputDatas = InputDatas.Count > 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at trace level, preferring the inner exception's message.
                Logger?.LogTrace(ex, ex.InnerException?.Message ?? ex.Message);
            }
        }

        protected virtual void OnCancelExecute()
        {
            // если команда подписок запущена, прерываем ее принудительно
            if (SubmitCommand is MvxAsyncCommand command && command.IsRunning)
            {
                command.Cancel();
            }

            NavigationService.Close(this);
        }

        /// <summary>
        /// The phone is checked before the password, so with both invalid the phone check is the
        /// one reached first.
        /// </summary>
        protected virtual void DataValidationBeforeSubmit()
        {
            this.ValidateDataAndThrow<PhoneInputValidator>(InputData);
            this.ValidateDataAndThrow<NotEmptyTextValidator>(Password);
        }

        /// <summary>
        /// The phone number is sent as the plain Value, not the formatted ToString() form used for
        /// login.
        /// </summary>
        protected async Task DoSignUpCommand()
        {
            var parameters = new Dictionary<string, string>
            {
                {"phoneNumber", InputData.Value}
            };

            var isVirtualCardEmissionAllowed = false;

            await this.SendApiCommand(async context =>
            {
                var result = await CardsService.EmitVirtualCardInfo(context);

                // A null anywhere in the chain counts as not allowed, which leads to the plain
                // SignUpViewModel.
                isVirtualCardEmissionAllowed = result?.ResultModel?.Data?.IsVirtualCardEmissionAllowed ?? false;
            });

            var viewModelKey = isVirtualCardEmissionAllowed
                ? "SignUpTypeCardViewModel"
                : "SignUpViewModel";

            await ShowSignUpViewModel(viewModelKey, parameters);
        }

        /// <summary>
        /// Shared by plain and social sign-up. It checks CanNavigate first, then sends the phone,
        /// the choice list and the caller's parameters together.
        /// </summary>
        protected async Task ShowSignUpViewModel(string viewModelKey, IDictionary<string, string> parameters)
        {
            var path = new NavigationScheme.ViewModelBuilder(viewModelKey)
                .BuildAsString();

            if (!await NavigationService.CanNavigate(path))
            {
                return;
            }

            await NavigationService.Navigate<PhoneNavParams>(path, new PhoneNavParams(InputData, InputDatas, parameters));
        }

        protected virtual async Task ShowSocialViewModel(OAuthProviderType provType)
        {
            // AppleID uses the platform helper directly rather than the SocialViewModel screen.
            if (provType == OAuthProviderType.AppleID)
            {
                var tokenApple = await Mvx.IoCProvider.Resolve<IPlatformAuthHelper>().Auth(OAuthActionType.Login);
                await SocialLogin(tokenApple);

                return;
            }

            if (!Mvx.IoCProvider.TryResolve<IMvxNavigationService>(out var navService))
            {
                return;
            }

            // Awaits the social screen's OAuthToken result, which then goes to SocialLogin like
            // the AppleID token.
            var token = await navService.Navigate<SocialViewModel, SocialNavigationParams, OAuthToken>(
                new SocialNavigationParams
                {
                    ActionType = OAuthActionType.Login,
                    ProviderType = provType
                });

            await SocialLogin(token);
        }

        #region Connectivity

        /// <summary>
        /// Fires on every connectivity change, so each return of Internet access reloads the phone
        /// settings.
        /// </summary>
        protected virtual void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                GetInputData();
            }
        }

        #endregion

        #endregion

        #region LifeCucle

        public override async Task Initialize()
        {
            await base.Initialize();
            // Online, the settings load now. Offline, loading waits for the connectivity event.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                GetInputData();
            else
                Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // The null-conditional makes this a no-op when no source exists, and clearing the
            // field prevents a second dispose.
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }

        public bool HasInputDatas
        {
            get => _hasInputDatas;
            set => SetProperty(ref _hasInputDatas, value);
        }

        #endregion
    }
}
