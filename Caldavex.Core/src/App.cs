/*
 * Bootstraps the MvvmCross application: it builds the client environment and the API client from
 * the client and platform settings, then fills the IoC container with settings, storage, services,
 * providers, helpers, view models and validators, and finally registers the start screen.
 * InitializePlatform must run before Initialize, because Initialize hands the Client and
 * ClientEnvironment built there to AppSettings. Subclasses adapt the app through the virtual
 * hooks. CreateClientSettings has to be overridden, since the base version throws. The other hooks
 * add modules, analytics listeners, decorator filters, replacement view models and the intro
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Configs;
using Caldavex.Core.Contexts;
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Listeners;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Log;
using Caldavex.Core.Models;
using Caldavex.Core.Modules;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Repository;
using Caldavex.Core.Repository.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.ApiCache;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Core.ViewModels.Screens.Intro;
using Caldavex.Core.ViewModels.Screens.Social;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.PublicApi.SDK;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Json;
using MvvmCross.ViewModels;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using IConnectivity = Xamarin.Essentials.Interfaces.IConnectivity;

namespace Caldavex.Core
{
    /// <summary>
    /// Начальная инициализация приложения, вызывается во всех наследниках для установки их настроек
    /// </summary>
    public class App : MvxApplication
    {
        private static ILogger _logger;

        /// <summary>
        /// The logger is created from the container's ILoggerFactory on first use and then cached
        /// in a static field, so ILoggerFactory must already be registered before the first
        /// SendException call.
        /// </summary>
        protected static ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(nameof(App)));

        /// <summary>
        /// Built in InitializePlatform; it stays null until that method has run.
        /// </summary>
        protected MobileClient Client { get; private set; }

        /// <summary>
        /// Переопределяет начало приложения
        /// </summary>
        protected virtual MvxAppStart AppStart => new BelsazoMvxAppStart(this, Mvx.IoCProvider.Resolve<IMvxNavigationService>());

        /// <summary>
        /// Ссылка на собранную сборку
        /// </summary>
        private Assembly ClientCoreAssembly => GetType().GetTypeInfo().Assembly;

        /// <summary>
        /// Для теста
        /// </summary>
        public virtual Type MainViewModelType { get; }

        /// <summary>
        /// Переменная хранит настройки окружения
        /// </summary>
        public IClientEnvironment ClientEnvironment { get; private set; }

        /// <summary>
        /// Регистрация и создание основных настроек работы клиента
        /// </summary>
        protected virtual IClientEnvironmentSettings CreateClientSettings()
        {
            // The base class has no settings of its own, so every subclass must override this
            // before InitializePlatform is called, or startup throws.
            throw new NullReferenceException();
        }

        /// <summary>
        /// Обработка выброшенных исключений
        /// </summary>
        public static void SendException(Exception ex)
        {
            // Exceptions are only logged at Error level here; nothing is rethrown, so callers
            // carry on after reporting.
            Logger.Log(LogLevel.Error, ex, "App exception");
        }

        /// <summary>
        /// Метод инициализирует платформо-зависящие настройки
        /// </summary>
        public void InitializePlatform(IPlatformEnvironmentSettings settings)
        {
            // The environment combines the client settings from the subclass hook with the
            // settings supplied by the platform, and everything below reads its endpoints.
            ClientEnvironment = new ClientEnvironmentBuilder()
                .SetSettings(CreateClientSettings())
                .SetPlatformSettings(settings)
                .Build();

            // Reuses the HttpClient of the already registered IConnectionService, so the platform
            // must register that service before calling this method. SdkVersion is read from the
            // assembly that defines the type named Client.
            Client = new MobileClient(ClientEnvironment.GetClientSettings(), Mvx.IoCProvider.Resolve<IConnectionService>().HttpClient)
            {
                BaseUrl = ClientEnvironment.CaldavexEndpoint.AppUrl,
                AuthorizationServiceUrl = ClientEnvironment.CaldavexEndpoint.AuthorizationUrl,
                SdkVersion = new AssemblyName(typeof(Client).GetTypeInfo().Assembly.FullName).Version
            };

            // A static URL shared by every ImageModel, so image links only resolve correctly after
            // this line has run.
            ImageModel.ImageResourceUrl = ClientEnvironment.CaldavexEndpoint.FileStorageUrl;
        }

        /// <summary>
        /// Registration order matters: AppSettings comes first so later services can read it,
        /// storage and settings plugins come before the code that resolves them, and the app start
        /// is registered last, after every dependency it may need is in place.
        /// </summary>
        public override void Initialize()
        {
            // Runs the MvvmCross base initialization before any of this class's registrations.
            base.Initialize();

            // Wraps the Client and ClientEnvironment from InitializePlatform; if that method was
            // skipped, both are null here.
            Mvx.IoCProvider.RegisterSingleton<IAppSettings>(new AppSettings(Client, ClientEnvironment));
            InitializeRepository();
            // The lazy singletons below are built on first resolve, so the order of these calls
            // does not force construction order.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILocalStorage, CrossLocalStorage>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton(() => CrossSettings.Current);
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton(() => UserDialogs.Instance);
            RegisterApiServices();
            InitializeXamarinEssentials();
            InitGlobalSubscriber();
            RegistrationHelpers();
            RegistrationServices();
            RegistrationViewModels();
            RegistrationProviders();
            RegistrationValidators();
            InitializeSecondary();

            // The AppStart getter creates a new start object on each read and resolves the
            // navigation service at that moment.
            RegisterAppStart(AppStart);
        }

        /// <summary>
        /// Регистрация компонентов для отображения Интро
        /// </summary>
        public virtual IIntroHelper RegistrationIntro()
        {
            // Intro screens are added only when no value is stored under LaunchVersion, that is,
            // when GetValueOrDefault returns its empty default. Example: on a first launch with
            // localization enabled and its view turned on and preview screens enabled, seven
            // screens are added; on the next launch the stored version is non-empty, so the helper
            // is empty.
            var introHelper = new IntroHelper();
            var localStorage = Mvx.IoCProvider.Resolve<ILocalStorage>();
            if (localStorage != null)
            {
                // A stored value of any kind skips the intro; the stored version is never compared
                // with the current one.
                if (localStorage.GetValueOrDefault("LaunchVersion", string.Empty) == string.Empty)
                {
                    // The localization screen needs both Enable and ViewLocalization to be true; a
                    // null anywhere in the chain counts as false.
                    if (AppSettings.Current.Environment?.Localization?.Enable == true)
                    {
                        if (AppSettings.Current.Environment?.Localization?.ViewLocalization == true)
                        {
                            introHelper.Add(typeof(IntroLocalizationViewModel));
                        }
                    }

                    if (AppSettings.Current.Environment?.PrereviewScreensEnable ?? false)
                    {
                        introHelper.Add(typeof(IntroBonusesPurchasesViewModel));
                        introHelper.Add(typeof(IntroVirtualCardViewModel));
                        introHelper.Add(typeof(IntroPersonalDiscountsViewModel));
                        introHelper.Add(typeof(IntroBirthdayBonusesViewModel));
                        introHelper.Add(typeof(IntroStatusSystemViewModel));
                        introHelper.Add(typeof(IntroCouponsViewModel));
                    }
                }

                // Runs whether or not screens were added, so the intro is shown at most once. This
                // method runs on the first resolve of IIntroHelper, registered in
                // InitializeSecondary, not during Initialize.
                localStorage.AddOrUpdateValue("LaunchVersion",
                    AppSettings.Current.Environment.DeviceInfoSettings.Version);
            }

            return introHelper;
        }

        protected virtual void RegisterApiServices()
        {
            // Registered with RegisterType, so each resolve gives a new instance.
            Mvx.IoCProvider.RegisterType<IWalletService, WalletService>();
        }

        protected virtual void InitializeXamarinEssentials()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConnectivity, ConnectivityImplementation>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPermissions, PermissionsImplementation>();
        }

        /// <summary>
        /// Configure application methods
        /// </summary>
        public void ConfigureApp()
        {
            // Blocks the calling thread until the user provider has finished initializing. Any
            // failure, including one thrown inside the task and wrapped by Wait, is logged rather
            // than rethrown.
            try
            {
                var userProvider = Mvx.IoCProvider.Resolve<IUserProvider>();

                Task.Run(async () =>
                {
                    await userProvider.Initialize();
                }).Wait();
            }
            catch (Exception ex)
            {
                SendException(ex);
            }
        }

        /// <summary>
        /// Регистрация ViewModels, Services и Providers для клиента
        /// </summary>
        public virtual void InitializeClient()
        {
            // Registers types by name suffix. ViewModel and Helper types become dynamic
            // registrations, so each resolve creates a new object. Service and Provider types
            // become lazy singletons, so one instance is created on first resolve. Each type is
            // registered under every interface it implements.
            var coreAssembly = ClientCoreAssembly;

            CreatableTypes(coreAssembly)
                .EndingWith("ViewModel")
                .AsInterfaces()
                .RegisterAsDynamic();

            CreatableTypes(coreAssembly)
                .EndingWith("Helper")
                .AsInterfaces()
                .RegisterAsDynamic();

            CreatableTypes(coreAssembly)
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            CreatableTypes(coreAssembly)
                .EndingWith("Provider")
                .AsInterfaces()
                .RegisterAsLazySingleton();
        }

        /// <summary>
        /// An empty hook, left for subclasses to load their own modules.
        /// </summary>
        public virtual void LoadModules(ILxModuleManager moduleManager)
        {
            // virtual method
        }

        public virtual void InitializeAnalyticsProvider(IAnalyticsProvider analyticsProvider)
        {
            // The base analytics setup registers only the AppCenter listener. An override that
            // does not call base drops it.
            analyticsProvider.RegisterListener<AppCenterAnalyticsListener>();
        }

        protected virtual void InitializeServiceDecorator(IServiceDecorator serviceDecorator)
        {
            // Subclasses call or replace this to change the default filters. It runs before the
            // decorator is registered, see RegistrationServices.
            ServiceDecorator.AddDefaultFilters(serviceDecorator);
        }

        /// <summary>
        /// Оповещает приложение о смене текущего языка
        /// </summary>
        public virtual void CultureInfoChanged(CultureInfo cultureInfo)
        {
            // Blocks until the localization provider has switched culture, so the user dialogs
            // language is set only after the new texts are loaded.
            Mvx.IoCProvider.Resolve<ILocalizationProvider>().ChangeCulture(cultureInfo).GetAwaiter().GetResult();
            LocalizationHelper.SetLanguageForUserDialogs();
        }

        /// <summary>
        /// Необходимо переопределить, с реализацией подписок и отписок
        /// </summary>
        protected virtual void InitGlobalSubscriber()
        {
            // The base hook only initializes the shared subscriber center; subclasses add their
            // own subscriptions.
            GlobalSubscriberCenter.Instance.Init();
        }

        /// <summary>
        /// Регистрация репозитория
        /// </summary>
        protected virtual void InitializeRepository()
        {
            // The repository is registered through a factory, and an IApiCacheService is
            // registered alongside it.
            Mvx.IoCProvider.RegisterSingleton(() => (IRepository) new Repository.Repository());
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IApiCacheService, ApiCacheService>();
        }

        public virtual IList<Assembly> GetViewModelAssemblies()
        {
            // ClientCoreAssembly is the assembly of the actual runtime type. When App is not
            // subclassed it is the same assembly as typeof(App), which is why Distinct is applied
            // at the end.
            var assemblies = new List<Assembly>
            {
                // callers assembly
                typeof(App).GetTypeInfo().Assembly,
                ClientCoreAssembly,
            };

            // Module assemblies are added only when a module manager is registered; otherwise only
            // the core assemblies are scanned.
            if (Mvx.IoCProvider.TryResolve(out ILxModuleManager moduleManager))
            {
                assemblies.AddRange(moduleManager.GetModuleAssemblies());
            }

            return assemblies.Distinct().ToList();
        }

        protected override IMvxViewModelLocator CreateDefaultViewModelLocator()
        {
            // The cast requires the registered IReplaceViewModelAdapter to be an
            // LxViewModelLocator; any other implementation throws InvalidCastException here.
            var defaultViewModelLocator = (LxViewModelLocator)Mvx.IoCProvider.Resolve<IReplaceViewModelAdapter>();
            // Subclasses swap view models on the same locator instance before MvvmCross starts
            // using it.
            ReplaceViewModels(defaultViewModelLocator);
            return defaultViewModelLocator;
        }

        /// <summary>
        /// Метод заменяет viewModels локатора
        /// </summary>
        /// <param name="replaceViewModelAdapter"></param>
        protected virtual void ReplaceViewModels(IReplaceViewModelAdapter replaceViewModelAdapter)
        {
            // virtual method
        }

        /// <summary>
        /// Unlike GetViewModelAssemblies, this method requires a module manager to be passed in,
        /// and it adds the assemblies in a fixed order: the base assembly, then the modules, then
        /// the client core assembly.
        /// </summary>
        public virtual void InitializeLocalizationProvider(ILxModuleManager moduleManager)
        {
            var localizationProvider = new YamlLocalizationProvider();
            var assemblies = new List<Assembly>
            {
                // callers assembly
                typeof(App).GetTypeInfo().Assembly
            };

            assemblies.AddRange(moduleManager.GetModuleAssemblies());
            // clients core assembly
            assemblies.Add(ClientCoreAssembly);

            localizationProvider.Initialize(assemblies);
            // The same provider instance is registered under both interfaces, so culture changes
            // made through ILocalizationProvider also affect MvvmCross text lookups.
            Mvx.IoCProvider.RegisterSingleton<ILocalizationProvider>(localizationProvider);
            Mvx.IoCProvider.RegisterSingleton<IMvxTextProvider>(localizationProvider);
        }

        protected virtual void InitializeSecondary()
        {
            // Unlike the lazy registrations below, this provider is constructed immediately, so
            // its dependencies must already be registered at this point in Initialize.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<INotificationsCounterProvider, NotificationsCounterProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SplashScreenConfigurator, SplashScreenConfigurator>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SideMenuOrderConfigurator, SideMenuOrderConfigurator>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILogRepository, LogRepository>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILogWriter, LogWriter>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILogReader, LogReader>();
            // The factory defers RegistrationIntro until IIntroHelper is first resolved, and the
            // result is then cached as a singleton.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton(() => RegistrationIntro());
        }

        protected virtual void RegistrationValidators()
        {
            // Validators are registered by their concrete types, so they are resolved by class
            // rather than by interface.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<NotEmptyTextValidator, NotEmptyTextValidator>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<PhoneInputValidator, PhoneInputValidator>(); ;
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ChangePasswordValidator, ChangePasswordValidator>(); ;
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<NewPasswordValidator, NewPasswordValidator>(); ;
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<CardInputValidator, CardInputValidator>(); ;
        }

        protected void RegistrationHelpers()
        {
            // Each of these is registered with RegisterType, so every resolve gives a fresh
            // instance.
            Mvx.IoCProvider.RegisterType<IBarCodeGeneratorContext, BasicBarCodeGeneratorContext>();
            Mvx.IoCProvider.RegisterType<IBarCodeGeneratorHelper, BarCodeGeneratorHelper>();
            Mvx.IoCProvider.RegisterType<IBarCodeScannerHelper, BarCodeScannerHelper>();
            Mvx.IoCProvider.RegisterType<ICurrentUserDataInfoHelper, CurrentUserDataInfoHelper>();
            Mvx.IoCProvider.RegisterType<IOAuthTokenHelper, OAuthTokenHelper>();
            Mvx.IoCProvider.RegisterType<IReloginUserHelper, ReloginUserHelper>();
            Mvx.IoCProvider.RegisterType<IMvxJsonConverter, MvxJsonConverter>();
            Mvx.IoCProvider.RegisterType<IPhoneSettingsHelper, PhoneSettingsHelper>();
        }

        protected void RegistrationProviders()
        {
            // These are lazy singletons: one instance per app, created on first resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPushNotificationProvider, PushNotificationProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserProvider, UserProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationsProvider, NotificationsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHistoryProvider, HistoryProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISupportProvider, SupportProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOffersProvider, OffersProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAnonymousUserProvider, AnonymousUserProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBrandsProvider, BrandsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMerchantsProvider, MerchantsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IQuestionsProvider, QuestionsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICouponsProvider, CouponsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPersonalGoodsProvider, PersonalGoodsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPhoneSettingsService, PhoneSettingsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFavoriteGoodsProvider, FavoriteGoodsProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserInformProvider, UserInformProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUpdateProvider, UpdateProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPersonalOffersMLProvider, PersonalOffersMLProvider>();
        }

        protected void RegistrationServices()
        {
            // The decorator is configured through the virtual hook before it is registered.
            // Services resolved later therefore always see the filters a subclass added.
            var serviceDecorator = new ServiceDecorator();
            InitializeServiceDecorator(serviceDecorator);
            Mvx.IoCProvider.RegisterSingleton<IServiceDecorator>(serviceDecorator);
            // The user context and the gateway services below are lazy singletons, created on
            // first resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICurrentUserContext, CurrentUserContext>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayAuthorizationService, GatewayAuthorizationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayBrandsService, GatewayBrandsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayCardsService, GatewayCardsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayCouponsService, GatewayCouponsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayMerchantsService, GatewayMerchantsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayNotificationsService, GatewayNotificationsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayOffersService, GatewayOffersService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayFavoriteGoodsService, GatewayFavoriteGoodsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayPasswordService, GatewayPasswordService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayPurcaseHistoryService, GatewayPurcaseHistoryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayRegistrationService, GatewayRegistrationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewaySupportService, GatewaySupportService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayLocationService, GatewayLocationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOAuthService, OAuthService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRemotePushNotificationsService, RemotePushNotificationsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserInformService, UserInfoService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPasswordRequirementsService, PasswordRequirementsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISubscriptionsService, SubscriptionsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPhoneSettingsService, PhoneSettingsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGatewayUpdateService, GatewayUpdateService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPersonalOffersMLService, PersonalOffersMLService>();
        }

        protected void RegistrationViewModels()
        {
            // Registered with RegisterType, so each resolve creates a new SocialViewModel.
            Mvx.IoCProvider.RegisterType<ISocialViewModel, SocialViewModel>();
        }
    }
}
