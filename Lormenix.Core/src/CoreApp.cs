/*
 * Configures startup by choosing the first screen, the client settings, the intro pages, the
 * feature modules and the view model substitutions. The first-screen choice first checks the intro
 * helper, then whether the current user is signed in and has cards. LoadModules and
 * ReplaceViewModels each run the base version first and then add this app's modules or pairings on
 * top.
 */
using System;
using Caldavex.Core;
using Caldavex.Core.Configs;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Modules;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Core.ViewModels.Screens;
using Caldavex.Core.ViewModels.Screens.Intro;
using Caldavex.Module.AboutApp;
using Caldavex.Module.MerchantsV2;
using Caldavex.Module.Notifications;
using Caldavex.Module.Offers;
using Caldavex.Module.Offers.ViewModels;
using Caldavex.Module.Profile;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.PurchaseHistory;
using Caldavex.Module.ResetPassword;
using Caldavex.Module.ShoppingList;
using Caldavex.Module.SignIn;
using Caldavex.Module.SignUp;
using Caldavex.Module.SupportService;
using Lormenix.Core.ViewModels;
using MvvmCross;

namespace Lormenix.Core
{
    public class CoreApp : App
    {
        /// <summary>
        /// Both properties resolve from the MvvmCross container on every read, so MainViewModelType
        /// sees whatever is registered when it is asked.
        /// </summary>
        private static ICurrentUserContext UserContext => Mvx.IoCProvider.GetSingleton<ICurrentUserContext>();
        protected IIntroHelper IntroHelper => Mvx.IoCProvider.Resolve<IIntroHelper>();

        public override Type MainViewModelType
        {
            get
            {
                // Order matters: a pending intro wins even for a signed-in user with cards, the
                // card screen comes only after that, and everyone else lands on offers.
                if (IntroHelper.HasIntro)
                    return typeof(IntroPageViewModel);
                if (UserContext.CurrentUser.IsAuth && UserContext.CurrentUser.IfExistCards)
                    return typeof(ProfileCardOldViewModel);

                return typeof(OffersViewModel);
            }
        }

        protected override IClientEnvironmentSettings CreateClientSettings()
        {
            var appAssembly = typeof(CoreApp).Assembly;
            // The build type is fixed to Release here, whatever configuration the assembly was
            // compiled with.
            return new ClientEnvironmentSettings(appAssembly, BuildEnvironmentType.Release);
        }

        public override IIntroHelper RegistrationIntro()
        {
            var introHelper = new IntroHelper();

            var storage = Mvx.IoCProvider.Resolve<ILocalStorage>();
            var currentVersion = storage.GetValueOrDefault("LaunchVersion", string.Empty);

            // A missing key yields the empty default, so only a first launch (or a stored empty
            // value) adds pages; any stored version, even a different one, skips them, and with
            // the flag off or no environment the helper stays empty.
            if (currentVersion == string.Empty)
            {
                if (AppSettings.Current.Environment?.PrereviewScreensEnable ?? false)
                {
                    introHelper.Add(typeof(IntroBonusesPurchasesViewModel));
                    introHelper.Add(typeof(IntroVirtualCardViewModel));
                    introHelper.Add(typeof(IntroPersonalDiscountsViewModel));
                    introHelper.Add(typeof(IntroBirthdayBonusesViewModel));
                }
            }

            // Written on every call, so once a version is stored the next call finds a non-empty
            // value and returns an empty helper.
            storage.AddOrUpdateValue("LaunchVersion", AppSettings.Current.Environment.DeviceInfoSettings.Version);
            return introHelper;
        }

        public override void LoadModules(ILxModuleManager moduleManager)
        {
            base.LoadModules(moduleManager);

            // Eleven modules are ensured on top of whatever the base call loaded.
            moduleManager.EnsurePluginLoaded<MerchantsV2Module>();
            moduleManager.EnsurePluginLoaded<ShoppingListModule>();
            moduleManager.EnsurePluginLoaded<NotificationsModule>();
            moduleManager.EnsurePluginLoaded<PurchaseHistoryModule>();
            moduleManager.EnsurePluginLoaded<SignInModule>();
            moduleManager.EnsurePluginLoaded<SignUpModule>();
            moduleManager.EnsurePluginLoaded<ResetPasswordModule>();
            moduleManager.EnsurePluginLoaded<OffersModule>();
            moduleManager.EnsurePluginLoaded<ProfileModule>();
            moduleManager.EnsurePluginLoaded<SupportServiceModule>();
            moduleManager.EnsurePluginLoaded<AboutAppModule>();
        }

        protected override void ReplaceViewModels(IReplaceViewModelAdapter replaceViewModelAdapter)
        {
            base.ReplaceViewModels(replaceViewModelAdapter);

            // Each pair maps a base view model to its subclass in Lormenix.Core.ViewModels, so the
            // card screen chosen in MainViewModelType pairs with MagProfileCardViewModel; the
            // offers type is fully qualified to pin it to the Offers module namespace.
            replaceViewModelAdapter.Replace(typeof(SplashscreenViewModel), typeof(MagSplashscreenViewModel));
            replaceViewModelAdapter.Replace(typeof(Caldavex.Module.Offers.ViewModels.OfferDetailsViewModel), typeof(MagOfferDetailsViewModel));
            replaceViewModelAdapter.Replace(typeof(ProfileCardOldViewModel), typeof(MagProfileCardViewModel));
            replaceViewModelAdapter.Replace(typeof(ProfileViewModel), typeof(MagProfileViewModel));
        }
    }
}
