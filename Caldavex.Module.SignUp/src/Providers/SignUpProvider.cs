/*
 * Runs a multi-step sign-up flow against a gateway registration service. StartRegistration or
 * ContinueRegistration picks a mobile client and token, builds a fresh set of gateway services
 * through ConfigureServiceMobileClient, and asks the registration service which actions remain.
 * GetViewModel maps an action type to a view model type. TryShowNextRegistrationAction either
 * navigates to that screen or, when no step is left, calls FinishRegistration. FinishRegistration
 * stores the final tokens, promotes the user and ends the flow through CancelRegistration(true)
 * and Dispose. The services must be configured by one of the two start methods before the other
 * members that use RegistrationService are called.
 */
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Module.SignUp.Messages;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.Services.Filters;
using Caldavex.Module.SignUp.ViewModels;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Caldavex.Module.SignUp.Providers
{
#pragma warning disable RETURN0001 // CASE maximum 10 statements
#pragma warning disable CA1508
    /// <summary>
    /// Holds the state of one sign-up flow. The anonymous flag set in StartRegistration changes how
    /// UpdateOAuthToken and Dispose behave.
    /// </summary>
    public class SignUpProvider : ISignUpProvider, IDisposable
    {
        /// <summary>
        /// The platform services are resolved from the IoC container on first use, not at
        /// construction. _localStorage below is the exception: it is resolved when the provider is
        /// created, so ILocalStorage must already be registered by then.
        /// </summary>
        private readonly Lazy<IMvxMessenger> _lazyMvxMessenger = new Lazy<IMvxMessenger>(() => Mvx.IoCProvider.Resolve<IMvxMessenger>());
        private readonly Lazy<IMvxNavigationService> _lazyNavigationService = new Lazy<IMvxNavigationService>(() => Mvx.IoCProvider.Resolve<IMvxNavigationService>());
        private readonly Lazy<IUserDialogs> _lazyUserDialogs = new Lazy<IUserDialogs>(() => Mvx.IoCProvider.Resolve<IUserDialogs>());
        private readonly Lazy<IConnectionService> _lazyConnectionService = new Lazy<IConnectionService>(() => Mvx.IoCProvider.Resolve<IConnectionService>());
        private readonly Lazy<IUserProvider> _lazyIUserProvider = new Lazy<IUserProvider>(() => Mvx.IoCProvider.Resolve<IUserProvider>());
        private readonly ILocalStorage _localStorage = Mvx.IoCProvider.Resolve<ILocalStorage>();
        /// <summary>
        /// Set by StartRegistration to true when no token was passed and the existing current user
        /// is being completed. ContinueRegistration leaves it unchanged.
        /// </summary>
        private bool _isAnonymousRegistration;
        /// <summary>
        /// Written by CancelRegistration and read by Dispose, which uses it to decide whether an
        /// unfinished anonymous flow should log the user out.
        /// </summary>
        private bool _registrationIsFinished;
        /// <summary>
        /// Cached state of the Subscriptions action. Null means it was never fetched, the fetch
        /// failed, or the server listed no such action.
        /// </summary>
        private ActionState? _subscriptionsState;
        #region Services, providers

        /// <summary>
        /// These service properties are replaced on each ConfigureServiceMobileClient call. Dispose
        /// sets them to null in the non-anonymous case.
        /// </summary>
        public CaldavexUser User { get; private set; }
        public IGatewayRegistrationService RegistrationService { get; private set; }
        public IGatewayCardsService CardsService { get; private set; }
        public IUserInformService UserInformService { get; private set; }
        public IQuestionsProvider QuestionsProvider { get; private set; }
        public IUserProvider UserProvider => _lazyIUserProvider.Value;
        public IMobileClient MobileClient { get; private set; }
        #endregion
        #region Protected service,provider

        protected IUserDialogs UserDialogs => _lazyUserDialogs.Value;
        protected IMvxMessenger MvxMessenger => _lazyMvxMessenger.Value;
        protected IMvxNavigationService NavigationService => _lazyNavigationService.Value;
        protected IConnectionService ConnectionService => _lazyConnectionService.Value;
        #endregion

        /// <summary>
        /// Начало процесса регистрации
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<MvxViewModelRequest> StartRegistration(OAuthToken token, IDictionary<string, string> parameters)
        {
            try
            {
                // The spinner shown here is hidden in the finally block whether the method returns
                // or throws.
                UserDialogs.ShowLoading();
                var currentUserContext = Mvx.IoCProvider.Resolve<ICurrentUserContext>();
                if (token == null)
                {
                    // When no token is passed, the method first awaits WaitAnyUserAsync on the API
                    // cancellation token. If that is cancelled, the resulting
                    // OperationCanceledException is rethrown below as
                    // NoInternetConnectionException.
                    await ApiMethodContext.CancellationTokenFunc().WaitAnyUserAsync();
                }
                _isAnonymousRegistration = token == null;
                if (_isAnonymousRegistration && currentUserContext.CurrentUser == null)
                {
                    throw new NullReferenceException("Пользователь не найден");
                }

                //разбираем токен
                token = _isAnonymousRegistration ? ((SocialUser)currentUserContext.CurrentUser)?.OAuthToken : token;
                // On the anonymous path the token comes from the current user cast to SocialUser.
                // A null user gives a null token, which is rejected here.
                if (token == null)
                {
                    throw new NullReferenceException("Токен не найден");
                }

                // The anonymous path reuses the app's configured client. Otherwise a new client is
                // created from the current environment.
                MobileClient = _isAnonymousRegistration
                    ? Mvx.IoCProvider.Resolve<IAppSettings>().Client
                    : await CreateMobileClient();
                // This must run before RegistrationService is used on the next lines, because it
                // is what assigns that service.
                await ConfigureServiceMobileClient(MobileClient, token);

                User = _isAnonymousRegistration
                    ? currentUserContext.CurrentUser
                    : new CaldavexUser { OAuthToken = token };


                var nextRegistrationAction = await RegistrationService.GetNextRegistrationAction();
                // Cached here so that a later GetSubscriptionsState call needs no extra request.
                _subscriptionsState = nextRegistrationAction.ResultModel.Data.Actions.FirstOrDefault(x => x.UserActionType == UserActionType.Subscriptions)?.ActionState;
                // Takes the first action that is not done, whatever its state.
                // ContinueRegistration additionally requires Active, and
                // TryShowNextRegistrationAction skips Disabled actions.
                var registrationAction = nextRegistrationAction.ResultModel.Data.Actions.FirstOrDefault(x => x.IsDone == false);

                if (registrationAction == null)
                {
                    // With no pending step the method still throws. It first attempts to finish,
                    // and only the message differs, depending on whether FinishRegistration
                    // returned true.
                    throw new UnknownRegistrationStepException(await FinishRegistration() ? "Регистрация уже завершена" : "Не удалось зарегистрироваться");
                }

                var viewModel = GetViewModel(new RegistrationActionModel(registrationAction.UserActionType));
                if (viewModel == null)
                {
                    throw new NullReferenceException("Не найдена вью модель для отображения");
                }
                // The caller's dictionary is modified in place. If it already contains
                // "startSignUp", Add throws ArgumentException.
                if (parameters == null)
                {
                    parameters = new Dictionary<string, string>();
                }

                parameters.Add("startSignUp", true.ToString());

                // Returns a request for the first step instead of navigating, so the caller
                // decides how to present it.
                return new MvxViewModelRequest(viewModel, new MvxBundle(parameters), null);
            }
            catch (OperationCanceledException exception)
            {
                throw new NoInternetConnectionException(exception);
            }
            finally
            {
                UserDialogs.HideLoading();
            }
        }
       
        /// <summary>
        /// Returns the cached state when there is one. Otherwise it fetches the actions again. Any
        /// failure, including an unconfigured RegistrationService, yields null without caching, so
        /// the next call retries.
        /// </summary>
        public async Task<ActionState?> GetSubscriptionsState()
        {
            if(_subscriptionsState != null)
            {
                return _subscriptionsState;
            }
            try
            {
                var nextRegistrationAction = await RegistrationService.GetNextRegistrationAction();
                _subscriptionsState = nextRegistrationAction.ResultModel.Data.Actions.FirstOrDefault(x => x.UserActionType == UserActionType.Subscriptions)?.ActionState;

                return _subscriptionsState;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Продолжить регистрацию
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ContinueRegistration()
        {
            // Resumes using the app's own client and the current user's token. If the user is not
            // a SocialUser-derived null, token is null and the client's tokens are cleared.
            MobileClient = AppSettings.Current.Client;
            var currentUserContext = Mvx.IoCProvider.Resolve<ICurrentUserContext>();
            var token = ((SocialUser)currentUserContext.CurrentUser)?.OAuthToken;

            await ConfigureServiceMobileClient(MobileClient, token);
            User = currentUserContext.CurrentUser;
            var nextRegistrationAction = await RegistrationService.GetNextRegistrationAction();
            // Data is null-checked here, so an empty response leads to false. Only a step that is
            // Active and not done is resumed.
            var action = nextRegistrationAction.ResultModel.Data?.Actions
                .FirstOrDefault(x => x.ActionState == ActionState.Active
                && x.IsDone == false);
            if (action == null)
            {
                return false;
            }
            var nextAction = new RegistrationActionModel(action.UserActionType);
            // The result is inverted. If a step screen is shown, TryShowNextRegistrationAction
            // returns false and this returns true. If the flow finished successfully it returns
            // false. A failed finish gives true.
            return !await TryShowNextRegistrationAction(nextAction);
        }

        /// <summary>
        /// Returns true only when the flow finished through FinishRegistration. After navigating to
        /// a step, or after a failed finish, it returns false.
        /// </summary>
        public async Task<bool> TryShowNextRegistrationAction(RegistrationActionModel nextAction = null, IDictionary<string, string> parameters = null)
        {
            if (nextAction == null)
            {
                var nextRegistrationAction = await RegistrationService.GetNextRegistrationAction();
                var action = nextRegistrationAction.ResultModel.Data.Actions.FirstOrDefault(x => x.IsDone == false
                    && x.ActionState != ActionState.Disabled);
                // If no step is pending, action is null and a model with a null type is built.
                // IsRegistrationFinished on that model then decides whether to finish.
                nextAction = new RegistrationActionModel(action?.UserActionType);
            }

            if (nextAction.IsRegistrationFinished)
            {
                return await FinishRegistration();
            }

            await ShowNextAction(nextAction, parameters);
            return false;
        }

        public bool IsSignUpViewModel(Type viewModelType)
        {
            // Null-safe check that returns true for any type implementing IBaseSignUpViewModel,
            // including the interface itself.
            return viewModelType != null && typeof(IBaseSignUpViewModel).IsAssignableFrom(viewModelType);
        }

        public async Task<bool> UpdateOAuthToken(OAuthToken oauthToken)
        {
            // Returns false before Start or Continue has assigned a client, and after a
            // non-anonymous Dispose has cleared it.
            if (oauthToken == null || MobileClient == null)
            {
                return false;
            }

            if (_isAnonymousRegistration)
            {
                // In the anonymous flow the token is handed to the user provider. If no provider
                // is registered, nothing is stored, yet true is still returned.
                if (Mvx.IoCProvider.TryResolve(out IUserProvider userProvider))
                {
                    await userProvider.UpdateOAuthToken(oauthToken);
                }
            }
            else
            {
                ((SocialUser)User).OAuthToken = oauthToken;
                // In the non-anonymous flow both the user and the client are updated, so later
                // requests use the new token.
                MobileClient.AccessToken = oauthToken.AccessToken;
                MobileClient.RefreshToken = oauthToken.RefreshToken;
            }

            return true;
        }

        /// <summary>
        /// Прервать регистрацию
        /// </summary>
        /// <returns></returns>
        /// 
        public async Task CancelRegistration(bool registrationIsFinished = false)
        {
            // The flag must be set before Dispose reads it. The method contains no await, so it
            // completes synchronously.
            _registrationIsFinished = registrationIsFinished;
            Dispose();
        }

        public void Dispose()
        {
            // In the anonymous flow the services are kept. If the flow was abandoned and the user
            // is no longer anonymous, Logout runs fire-and-forget, and its exceptions are not
            // observed here.
            if (_isAnonymousRegistration)
            {
                if (!_registrationIsFinished)
                {
                    if (UserProvider.IsAnonym == false)
                    {
                        _ = Task.Run(async () => await UserProvider.Logout());
                    }
                }
                return;
            }

            // In the non-anonymous flow the client and every service are dropped. Calling methods
            // that use them afterwards requires a new Start or Continue first.
            MobileClient = null;
            UserInformService = null;
            RegistrationService = null;
            QuestionsProvider = null;
            CardsService = null;
        }

        /// <summary>
        /// Завершение регистрации
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> FinishRegistration()
        {
            try
            {
                UserDialogs.ShowLoading();
                var finishResult = await RegistrationService.PostTryFinishRegistration();
                // A missing result at any level counts as not finished, so no navigation or
                // messages happen.
                if (finishResult?.ResultModel?.Data == null)
                {
                    return false;
                }

                if (finishResult.ResultModel.Data.RegistrationCompleted == true)
                {
                    // When the finish response has no access token, the user's stored tokens are
                    // pushed back to the client. Otherwise a token built from the response
                    // replaces them on both the user and the client.
                    if (string.IsNullOrEmpty(finishResult.ResultModel.Data.Access_token))
                    {
                        MobileClient.AccessToken = ((SocialUser)User).OAuthToken.AccessToken;
                        MobileClient.RefreshToken = ((SocialUser)User).OAuthToken.RefreshToken;
                    }
                    else
                    {
                        var oAuthToken = OAuthToken.FromAuthResult(finishResult.ResultModel.Data);
                        ((SocialUser)User).OAuthToken = oAuthToken;
                        MobileClient.AccessToken = oAuthToken.AccessToken;
                        MobileClient.RefreshToken = oAuthToken.RefreshToken;
                    }
                    // The order is: refresh the user info, drop the cached profile, mark the user
                    // as non-anonymous, and only then register them as the new user.
                    await new CaldavexUserUpdateContext(User).UpdateInfo();
                    _localStorage.Remove($"{CrossSettingsName.Profile}");
                    User.IsAnonym = false;
                    await Mvx.IoCProvider.Resolve<IUserProvider>().NewUser(User);
                    // The spinner is hidden before the success alert so the alert is not shown
                    // under it. The finally block hides it again without harm.
                    UserDialogs.HideLoading();
                    await UserDialogs.AlertAsync(Localize.GetText("SignUpViewModel.Success.Message"), Localize.GetText("SignUpViewModel.Success.Title"));
                    await NavigationService.ChangePresentation(new ToMainPresentationHint());
                    MvxMessenger.Publish(new AuthorizationMessage(this, User));
                    MvxMessenger.Publish(new SignUpCompletedMessage(this));
                    // Passing true makes Dispose skip the logout an unfinished anonymous flow
                    // would trigger.
                    await CancelRegistration(true);
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                // Any failure in the finish sequence is shown as an alert and reported as false
                // rather than rethrown.
                UserDialogs.Alert(exception.Message, Localize.GetText("Errors.Title"));
                return false;
            }
            finally
            {
                UserDialogs.HideLoading();
            }
        }

        /// <summary>
        /// Returns null when IAppSettings is not registered.
        /// </summary>
        private async Task<IMobileClient> CreateMobileClient() => Mvx.IoCProvider.TryResolve(out IAppSettings appSettings)
            ? await appSettings.Environment.CreateMobileClient()
            : null;

        private IServiceDecorator CreateServiceDecorator()
        {
            // The default filters are added first so the standard AuthServiceFilter exists to be
            // removed. It is then replaced with SignUpAuthServiceFilter.
            var decorator = new ServiceDecorator();
            ServiceDecorator.AddDefaultFilters(decorator);

            // Нам нужен свой фильтр авторизации
            decorator.RemoveFilter<AuthServiceFilter>();
            decorator.AddFilter<SignUpAuthServiceFilter>();

            return decorator;
        }

        private async Task ConfigureServiceMobileClient(IMobileClient mobileClient, OAuthToken token)
        {
            var appSettings = Mvx.IoCProvider.Resolve<IAppSettings>();
            // All services share this one settings object and one decorator. QuestionsProvider
            // wraps UserInformService, so it must be built after it.
            var settings = new AppSettings(mobileClient, appSettings.Environment);
            var decorator = CreateServiceDecorator();
            // A null token clears both of the client's tokens.
            mobileClient.AccessToken = token?.AccessToken;
            mobileClient.RefreshToken = token?.RefreshToken;

            CardsService = new GatewayCardsService(settings, decorator);
            UserInformService = new UserInfoService(settings, decorator);
            QuestionsProvider = new QuestionsProvider(UserInformService);
            RegistrationService = new GatewayRegistrationService(settings, decorator);
        }


        /// <summary>
        /// Показ вьюмодели
        /// </summary>
        /// <param name="registrationAction">Действие</param>
        private async Task ShowNextAction(RegistrationActionModel registrationAction, IDictionary<string, string> parameters)
        {
            try
            {
                var viewModelType = GetViewModel(registrationAction);
                if (viewModelType != null)
                {
                    // Only the extra parameters are passed. The two leading navigation values are
                    // null.
                    await NavigationService.Navigate<PhoneNavParams>(viewModelType, new PhoneNavParams(null, null, parameters));
                    return;
                }

                UserDialogs.Alert(Localize.GetText("SignUpProvider.UndefinedStep"), Localize.GetText("Errors.Title"));
            }
            catch (Exception exception)
            {
                // Any failure, including the KeyNotFoundException GetViewModel raises for an
                // unmapped step, is shown as a toast and not rethrown.
                UserDialogs.Toast(exception.Message);
            }
        }

        private Type GetViewModel(RegistrationActionModel registrationAction)
        {
            // Default, Phone and OnlineBank all share SignUpViewModel. Any value not listed falls
            // through to the KeyNotFoundException, whose message names the value, for example
            // "Value X" for a value X.
            switch (registrationAction.Value)
            {
                // Экран ввода почты
#pragma warning disable RETURN0001 // MAXSTATEMENTS
                case UserActionTypePublicApi.Mail:
                    return typeof(SignUpNewPasswordViewModel);
#pragma warning restore RETURN0001 // MAXSTATEMENTS

                // Экван ввода телефона
                case UserActionTypePublicApi.Default:
                case UserActionTypePublicApi.Phone:
                case UserActionTypePublicApi.OnlineBank:
                    return typeof(SignUpViewModel);

                // Экран анкеты
                case UserActionTypePublicApi.Questionnaire:
                    return typeof(SignUpQuestionaryViewModel);

                //Экран карты
                case UserActionTypePublicApi.Card:
                    return typeof(SignUpAssignCardViewModel);
            }
            throw new KeyNotFoundException($"{nameof(registrationAction.Value)} {registrationAction.Value}");
        }
    }
#pragma warning restore RETURN0001 // CASE maximum 10 statements
#pragma warning restore CA1508
}
