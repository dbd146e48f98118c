using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Core.Modules.Configurators;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.AccountStore;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.PublicApi.SDK;
using Lormenix.Core;
using MvvmCross.Base;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Xamarin.Auth;

namespace Lormenix.Tests.AppStart
{
    // Does what the Android Setup will do (a later task): registers the platform's services, builds CoreApp and
    // calls its hooks in order. App data (settings, the stored user) lives in the given folder, so a second
    // launch over the same folder is a restart.
    public class AppHost : MvxSetup, IDisposable
    {
        private const string SettingsFile = "LORMENIX_SETTINGS_FILE";
        private readonly string _folder;
        private readonly string _otherSettingsFile = Environment.GetEnvironmentVariable(SettingsFile);
        private readonly HostAnalytics _analytics = new HostAnalytics();

        private AppHost(string folder) => _folder = folder;

        public CoreApp App { get; private set; }
        public ILxModuleManager Modules { get; } = new LxModuleManager(new LxLoaderModuleRegistry());
        public ShownScreens Screens { get; } = new ShownScreens();

        // An app data folder of its own, as on a phone where the app was just installed.
        public static string NewInstall() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lormenix-" + Guid.NewGuid())).FullName;

        public static AppHost Launch(string folder)
        {
            var host = new AppHost(folder);
            Environment.SetEnvironmentVariable(SettingsFile, Path.Combine(folder, "settings.json"));
            MvxSingleton.ClearAllSingletons();
            ClearStatics();
            host.InitializePrimary();
            host.InitializeSecondary();
            return host;
        }

        // The app's process ends: other tests start with empty static caches again.
        public void Dispose()
        {
            ClearStatics();
            Environment.SetEnvironmentVariable(SettingsFile, _otherSettingsFile);
        }

        // Each launch is a new process on the phone, so the app's static caches start empty.
        private static void ClearStatics()
        {
            foreach (var (type, field) in new[] { (typeof(AppSettings), "appSettings"), (typeof(Localize), "provider"), (typeof(GlobalSubscriberCenter), "instance"),
                (typeof(AnyUserExtension), "_messengerHubSubscriber"), (typeof(ValidatorExtension), "userDialogs"), (typeof(Caldavex.Core.App), "_logger") })
                type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        protected override void InitializeFirstChance(IMvxIoCProvider ioc)
        {
            ioc.RegisterSingleton<IConnectionService>(new ConnectionService(() => new OAuthHttpMessageHandler(new CaptchaMessageHandler(new HttpClientHandler()))));
            ioc.RegisterSingleton<IAccountStoreResolver>(new FileAccountStore(Path.Combine(_folder, "accounts.json")));
            ioc.RegisterSingleton<IConfiguratorSettings>(new ConfiguratorSettings { ClientCoreAssembly = typeof(CoreApp).Assembly });
            ioc.RegisterSingleton<IReplaceViewModelAdapter>(new LxViewModelLocator());
            ioc.RegisterSingleton(Modules);
            ioc.RegisterSingleton<ISideMenuHelper>(new NoSideMenu());
            ioc.RegisterSingleton<IAnalyticsProvider>(_analytics);
            ioc.RegisterSingleton<ICaptchaService>(new NoCaptcha());
            ioc.RegisterSingleton<IBrightnessService>(new Brightness());
            ioc.RegisterSingleton<IAppsInteractionProvider>(new NoOtherApps());
        }

        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider) => App = new CoreApp();

        protected override IMvxViewPresenter CreateViewPresenter() => Screens;

        protected override void InitializeApp(IMvxApplication app)
        {
            App.InitializePlatform(new HostPlatform());
            App.Initialize();
            App.LoadModules(Modules);
            App.InitializeLocalizationProvider(Modules);
            App.InitializeAnalyticsProvider(_analytics);
            App.ConfigureApp();
            IocProvider.RegisterSingleton<IViewSettings>(new ViewSettings(() => App.MainViewModelType, App.GetViewModelAssemblies(), new Assembly[0]));
        }

        public override IEnumerable<Assembly> GetViewModelAssemblies() => App.GetViewModelAssemblies();

        private class HostPlatform : IPlatformEnvironmentSettings
        {
            public Guid DeviceId { get; } = Guid.NewGuid();
            public PlatformType Platform => PlatformType.Android;
            public IDeviceInfoSettings DeviceInfoSettings { get; } = new DeviceInfoSettings { Version = "1.0", Build = "1", Bundle = "lormenix.tests", DeviceModel = "test", SystemVersion = "10" };
        }

        private class HostAnalytics : BaseAnalyticsProvider
        {
        }

        // No captcha page to show here: a captcha request ends unsolved.
        private class NoCaptcha : ICaptchaService
        {
            public Task<string> RequestRecaptcha(string siteKey) => Task.FromResult<string>(null);
        }

        // No dialer or mail app here: nothing can be called or sent through one.
        private class NoOtherApps : IAppsInteractionProvider
        {
            public bool IsApplicationCallSupported(ExternalApplicationsEnum application) => false;

            public bool IsApplicationSendSupported(ExternalApplicationsEnum application) => false;

            public void OpenSendApplication(ExternalApplicationsEnum application, string applicationNumber = null, string theme = null, string message = null)
            {
            }

            public void OpenCallApplication(ExternalApplicationsEnum application, string applicationNumber)
            {
            }
        }

        private class Brightness : IBrightnessService
        {
            private float _value = 0.5f;

            public float GetBrightness() => _value;

            public void SetBrightness(float brightness) => _value = brightness;
        }

        private class NoSideMenu : ISideMenuHelper
        {
            public void ToggleMenu()
            {
            }

            public Type GetViewModelType() => null;
        }

        // Keeps each service's accounts as one JSON list in a file, as the Android store keeps them in SecureStorage.
        private class FileAccountStore : IAccountStoreResolver
        {
            private readonly string _path;

            public FileAccountStore(string path) => _path = path;

            private Dictionary<string, List<Account>> Load() => File.Exists(_path)
                ? JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(_path))
                : new Dictionary<string, List<Account>>();

            public Task<List<Account>> FindAccountsForServiceAsync(string serviceId) =>
                Task.FromResult(Load().TryGetValue(serviceId, out var accounts) ? accounts : new List<Account>());

            public Task SaveAsync(Account account, string serviceId) => Change(serviceId, accounts => accounts.Add(account), account);

            public Task DeleteAsync(Account account, string serviceId) => Change(serviceId, accounts => { }, account);

            private Task Change(string serviceId, Action<List<Account>> change, Account account)
            {
                var all = Load();
                var accounts = all.TryGetValue(serviceId, out var list) ? list : all[serviceId] = new List<Account>();
                accounts.RemoveAll(a => a.Username == account.Username);
                change(accounts);
                File.WriteAllText(_path, JsonConvert.SerializeObject(all));
                return Task.CompletedTask;
            }
        }
    }

    // The presenter: records each view model shown.
    public class ShownScreens : List<IMvxViewModel>, IMvxViewPresenter
    {
        public Task<bool> Show(MvxViewModelRequest request)
        {
            Add((request as MvxViewModelInstanceRequest)?.ViewModelInstance);
            return Task.FromResult(true);
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);

        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(Remove(viewModel));

        public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint
        {
        }
    }
}
