using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.CardView.Widget;
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Droid.Custom.Bindings;
using Caldavex.Core.Droid.Custom.Converters;
using Caldavex.Core.Droid.Custom.Views;
using Caldavex.Core.Droid.Helpers;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Interfaces;
using Caldavex.Core.Droid.Presenters;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Views.Intro;
using Caldavex.Core.Droid.PushNotifications.Implements;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Core.Modules.Configurators;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.AccountStore;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Core.ViewModels.Screens.Intro;
using Caldavex.Module.AboutApp.Droid;
using Caldavex.Module.MerchantsV2.Droid;
using Caldavex.Module.Notifications.Droid;
using Caldavex.Module.Offers.Droid;
using Caldavex.Module.Profile.Droid;
using Caldavex.Module.PurchaseHistory.Droid;
using Caldavex.Module.ResetPassword.Droid;
using Caldavex.Module.ShoppingList.Droid;
using Caldavex.Module.SignIn.Droid;
using Caldavex.Module.SignUp.Droid;
using Caldavex.Module.SupportService.Droid;
using FFImageLoading.Cross;
using Google.Android.Material.TextField;
using Lormenix.Core;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using PDF.Viewer.Droid;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;

namespace Lormenix.Droid
{
    /// <summary>
    /// Registers the Android side of the app (connection, storage, platform services, the modules' Android parts),
    /// builds CoreApp and runs its start-up hooks in order, and sets up the presenter and the bindings.
    /// </summary>
    public class Setup : MvxAndroidSetup<CoreApp>
    {
        private readonly DroidAnalyticsProvider _analytics = new DroidAnalyticsProvider();

        private ILxModuleManager Modules { get; } = new LxModuleManager(new LxLoaderModuleRegistry());

        private CoreApp CoreApp => (CoreApp)IocProvider.Resolve<IMvxApplication>();

        protected override void InitializeFirstChance(IMvxIoCProvider ioc)
        {
            base.InitializeFirstChance(ioc);
            // The Android parts of the modules that CoreApp loads.
            Modules.Registry.Register<AboutAppDroidModule>();
            Modules.Registry.Register<MerchantsV2DroidModule>();
            Modules.Registry.Register<NotificationsDroidModule>();
            Modules.Registry.Register<OffersDroidModule>();
            Modules.Registry.Register<ProfileDroidModule>();
            Modules.Registry.Register<PurchaseHistoryDroidModule>();
            Modules.Registry.Register<ResetPasswordDroidModule>();
            Modules.Registry.Register<ShoppingListDroidModule>();
            Modules.Registry.Register<SignInDroidModule>();
            Modules.Registry.Register<SignUpDroidModule>();
            Modules.Registry.Register<SupportServiceDroidModule>();
            ioc.RegisterSingleton<IConnectionService>(new ConnectionService(() => new OAuthHttpMessageHandler(new CaptchaMessageHandler(new HttpClientHandler()))));
            ioc.RegisterSingleton<IAccountStoreResolver>(new SecureStorageAccountStore());
            ioc.RegisterSingleton<IConfiguratorSettings>(new ConfiguratorSettings { ClientCoreAssembly = typeof(CoreApp).Assembly });
            ioc.RegisterSingleton<IReplaceViewModelAdapter>(new LxViewModelLocator());
            ioc.RegisterSingleton(Modules);
            ioc.RegisterSingleton<IAnalyticsProvider>(_analytics);
            ioc.RegisterSingleton<ISideMenuHelper>(new DroidSideMenuHelper());
            ioc.RegisterSingleton<ICaptchaService>(new CaptchaService());
            ioc.RegisterSingleton<IBrightnessService>(new BrightnessService());
            ioc.LazyConstructAndRegisterSingleton<IAppsInteractionProvider, AppsInteractionProvider>();
            ioc.LazyConstructAndRegisterSingleton<IImageLoaderProvider, PicassoImageLoaderProvider>();
            ioc.LazyConstructAndRegisterSingleton<IWalletsHelper, DroidWalletHelper>();
            ioc.LazyConstructAndRegisterSingleton<IUpdateVersionHelper, UpdateVersionHelper>();
            ioc.LazyConstructAndRegisterSingleton<IMapDirectionHelper, MapDirectionHelper>();
            ioc.LazyConstructAndRegisterSingleton<IWebBrowserTaskHelper, WebBrowserTaskHelper>();
            ioc.LazyConstructAndRegisterSingleton<IAlertDialogHelper, AlertDialogHelper>();
            ioc.LazyConstructAndRegisterSingleton<IAppCenterHelper, AppCenterHelper>();
            ioc.LazyConstructAndRegisterSingleton<IClipboardBufferHelper, ClipboardBufferHelper>();
            ioc.LazyConstructAndRegisterSingleton<IShareContentHelper, ShareContentHelper>();
            ioc.RegisterType<IBarCodeScannerContext, BarCodeScannerContext>();
            ioc.RegisterType<IDroidBarCodeGeneratorHelper, DroidBarCodeGeneratorHelper>();
            // The offer's stores are pinned with the first merchants module's view models, whose module the app doesn't load.
            ioc.LazyConstructAndRegisterSingleton<Caldavex.Module.Merchants.Configs.MerchantsConfigurator, Caldavex.Module.Merchants.Configs.MerchantsConfigurator>();
        }

        protected override void InitializeApp(IMvxApplication app)
        {
            var coreApp = (CoreApp)app;
            coreApp.InitializePlatform(new DroidPlatformEnvironmentSettings(ApplicationContext));
            coreApp.Initialize();
            coreApp.LoadModules(Modules);
            coreApp.InitializeLocalizationProvider(Modules);
            coreApp.InitializeAnalyticsProvider(_analytics);
            coreApp.ConfigureApp();
            IocProvider.RegisterSingleton<IViewSettings>(new ViewSettings(() => coreApp.MainViewModelType, coreApp.GetViewModelAssemblies(), GetViewAssemblies()));
        }

        protected override void InitializeLastChance(IMvxIoCProvider ioc)
        {
            base.InitializeLastChance(ioc);
            // Pushes join once the app is configured: the token lives in the top activity's preferences, and the
            // user restored while the app starts comes before any activity.
            ioc.RegisterSingleton<IPushNotification>(() => DroidPushNotification.Current);
            new PresentationHintHandler(CoreApp.MainViewModelType).AddListeners(ioc.Resolve<IMvxAndroidViewPresenter>());
            // The intro pages open in the pop-up host, whose layout paints them.
            ioc.Resolve<IPresentationAttributeContainer>().Register(typeof(IntroPageViewModel), new MvxFragmentPresentationAttribute
            {
                ActivityHostViewModelType = typeof(PopUpFragmentHostViewModel),
                ViewType = typeof(IntroPageFragment),
                FragmentContentId = FragmentHostViewModel.FragmentId
            });
        }

        protected override IMvxViewPresenter CreateViewPresenter()
        {
            var presenter = new LxAppCompatViewPresenter(GetViewAssemblies());
            IocProvider.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            IocProvider.RegisterSingleton<IPresentationAttributeContainer>(presenter);
            return presenter;
        }

        public override IEnumerable<Assembly> GetViewModelAssemblies() => CoreApp.GetViewModelAssemblies();

        // The app, the core's views and the Android parts of the modules.
        public override IEnumerable<Assembly> GetViewAssemblies() =>
            new[] { typeof(Setup).Assembly, typeof(LxAppCompatViewPresenter).Assembly }.Concat(Modules.Registry.GetPlatformAssemblies()).Distinct();

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            registry.RegisterCustomBindingFactory<Button>(ButtonDrawableLeftTargetBinding.Key, view => new ButtonDrawableLeftTargetBinding(view));
            registry.RegisterCustomBindingFactory<ImageView>(ByteToImageViewTargetBinding.Key, view => new ByteToImageViewTargetBinding(view));
            registry.RegisterCustomBindingFactory<CardView>(CardViewBackgroundTargetBinding.Key, view => new CardViewBackgroundTargetBinding(view));
            registry.RegisterCustomBindingFactory<TextInputEditText>(EditTextDrawableRightTargetBinding.Key, view => new EditTextDrawableRightTargetBinding(view));
            registry.RegisterCustomBindingFactory<TextInputEditText>(EditTextMaxLengthTargetBinding.Key, view => new EditTextMaxLengthTargetBinding(view));
            registry.RegisterCustomBindingFactory<ImageView>(ImageViewBarCode128TargetBinding.Key, view => new ImageViewBarCode128TargetBinding(view));
            registry.RegisterCustomBindingFactory<ImageView>(ImageViewQrCodeTargetBinding.Key, view => new ImageViewQrCodeTargetBinding(view));
            registry.RegisterCustomBindingFactory<ImageView>(ImageViewImageModelTargetBinding.Key, view => new ImageViewImageModelTargetBinding(view));
            registry.RegisterCustomBindingFactory<ImageView>(ImageViewImageSourceTargetBinding.Key, view => new ImageViewImageSourceTargetBinding(view));
            registry.RegisterCustomBindingFactory<MaskedEditText>(MaskedEditTextUnmaskedTargetBinding.Key, view => new MaskedEditTextUnmaskedTargetBinding(view));
            registry.RegisterCustomBindingFactory<MvxCachedImageView>(MvxCachedImageViewTargetBinding.Key, view => new MvxCachedImageViewTargetBinding(view));
            registry.RegisterCustomBindingFactory<TextView>(TextViewHtmlTextTargetBinding.Key, view => new TextViewHtmlTextTargetBinding(view));
            registry.RegisterCustomBindingFactory<WebView>(WebViewLoadContentTargetBinding.Key, view => new WebViewLoadContentTargetBinding(view));
            registry.RegisterCustomBindingFactory<WebView>(WebViewPdfViewerTargetBinding.Key, view => new WebViewPdfViewerTargetBinding(view));
        }

        protected override void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            base.FillValueConverters(registry);
            registry.AddOrOverwrite(DecimalToIntConverter.Key, new DecimalToIntConverter());
            registry.AddOrOverwrite(DeclineConverter.Key, new DeclineConverter());
            registry.AddOrOverwrite(HasContentEnabledConverter.Key, new HasContentEnabledConverter());
            registry.AddOrOverwrite(HasContentVisibilityConverter.Key, new HasContentVisibilityConverter());
            registry.AddOrOverwrite(InvertedBooleanConverter.Key, new InvertedBooleanConverter());
            registry.AddOrOverwrite(InvertedHasContentVisibilityConverter.Key, new InvertedHasContentVisibilityConverter());
            registry.AddOrOverwrite(InvertedVisibilityConverter.Key, new InvertedVisibilityConverter());
            registry.AddOrOverwrite(StringToFontConverter.Key, new StringToFontConverter());
            registry.AddOrOverwrite(VisibilityConverter.Key, new VisibilityConverter());
        }
    }
}
