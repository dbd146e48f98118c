using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Modules.Configurators;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Screens.Intro;
using Caldavex.PublicApi.SDK;
using Caldavex.Module.MerchantsV2.ViewModels;
using Caldavex.Module.Notifications.ViewModels;
using Caldavex.Module.Offers.Facades;
using Caldavex.Module.Offers.ViewModels;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.ResetPassword.ViewModels;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignUp.Facades;
using Caldavex.Module.SignUp.ViewModels;
using Caldavex.Module.SupportService.ViewModels;
using Lormenix.Core.ViewModels;
using Lormenix.Tests.Core;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.AppStart
{
    [Collection(CoreMvx.Name)]
    public class CoreAppTests
    {
        private static async Task<IMvxViewModel> Start(string folder)
        {
            using var host = AppHost.Launch(folder);
            await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
            return host.Screens.Last();
        }

        [Fact]
        public async Task FirstLaunch_ShowsTheIntroPages_ThenAGuestStartsOnOffers()
        {
            var folder = AppHost.NewInstall();

            var first = await Start(folder);
            var intro = Mvx.IoCProvider.Resolve<IIntroHelper>().IntroViews;
            var next = await Start(folder);

            Assert.IsType<IntroPageViewModel>(first);
            Assert.Equal(new[] { typeof(IntroBonusesPurchasesViewModel), typeof(IntroVirtualCardViewModel), typeof(IntroPersonalDiscountsViewModel), typeof(IntroBirthdayBonusesViewModel) }, intro);
            Assert.IsType<OffersViewModel>(next);
        }

        [Fact]
        public void EachConfiguratorOfTheLoadedModules_ReadsTheSettingsTheAppShips()
        {
            using var host = AppHost.Launch(AppHost.NewInstall());
            var configurators = host.App.GetViewModelAssemblies().SelectMany(x => x.GetTypes())
                .Where(x => x.BaseType is { IsGenericType: true } b && b.GetGenericTypeDefinition() == typeof(BaseModuleConfigurator<>)).ToList();

            Assert.Equal(11, configurators.Count);
            foreach (var type in configurators)
                Assert.NotNull(type.GetProperty("Configuration").GetValue(Mvx.IoCProvider.Resolve(type)));
        }

        [Fact]
        public async Task Menu_ListsTheLoadedModulesInSideMenuOrder_ForAGuestAndAfterSignIn()
        {
            // The back end's stand-in listens where the app's settings point (config.yaml: 127.0.0.1).
            AppHost.Launch(AppHost.NewInstall()).Dispose();
            using var server = StubServer.Server.Start(Mvx.IoCProvider.Resolve<IAppSettings>().Environment.CaldavexEndpoint.AppUrl);
            using var host = AppHost.Launch(AppHost.NewInstall());
            // The guest session (an anonymous user) is set up at launch, in the background.
            var guestUser = await new CancellationTokenSource(TimeSpan.FromSeconds(60)).Token.WaitAnyUserAsync();
            var menu = Mvx.IoCProvider.IoCConstruct<MenuViewModel>();

            menu.ViewAppearing();
            var guest = menu.Items.Select(x => x.Text).ToList();
            await Mvx.IoCProvider.Resolve<IUserProvider>().Login("79990000001", "Passw0rd1");
            var signedIn = menu.Items.Select(x => x.Text).ToList();

            Assert.True(guestUser.IsAnonym);
            Assert.Equal(new[] { "Offers", "Stores", "Shopping lists", "Support", "About the app" }, guest);
            Assert.Equal(new[] { "Profile", "My card", "Personal offers", "Choose your goods", "Purchase history", "Stores", "Shopping lists", "Notifications", "Support", "About the app" }, signedIn);
        }

        [Fact]
        public void EveryRouteTheCodeNavigatesBy_LeadsToItsScreen()
        {
            using var host = AppHost.Launch(AppHost.NewInstall());
            var routes = ((MvxNavigationService)Mvx.IoCProvider.Resolve<IMvxNavigationService>()).Routes;
            var expected = new (string Key, Type Target)[]
            {
                ("OffersViewModel", typeof(OffersNavigationFacade)),
                ("GoodsViewmodel", typeof(GoodsNavigationFacade)),
                ("OfferDetailsViewModel", typeof(OfferDetailsViewModel)),
                ("PersonalOfferDetailsViewModel", typeof(PersonalOfferDetailsViewModel)),
                ("OffersOnMapViewModelV2", typeof(MerchantsViewModel)),
                ("PurchaseHistoryOnMapViewModelV2", typeof(MerchantsViewModel)),
                ("SignInViewModel", typeof(SignInViewModel)),
                ("SignUpViewModel", typeof(SignUpNavigationFacade)),
                ("SignUpTypeCardViewModel", typeof(SignUpTypeCardViewModel)),
                ("ResetPasswordForPhoneViewModel", typeof(RPSearchPhoneAccountViewModel)),
                ("ProfileBlockCardViewModel", typeof(ProfileBlockCardViewModel)),
                ("ProfileReplaceCardViewModel", typeof(ProfileReplaceCardViewModel)),
                ("IntroSupportServiceViewModel", typeof(IntroSupportServiceViewModel)),
                ("CardIntroSupportServiceViewModel", typeof(IntroSupportServiceViewModel)),
                ("NotificationsViewModel", typeof(NotificationsViewModel)),
                ("NotificationDetailsViewModel", typeof(Caldavex.Module.Notifications.ViewModels.NotificationDetailsViewModel)),
            };

            foreach (var (key, target) in expected)
            {
                var path = ViewModelBuilder.For(key).BuildAsString() + "?id=1";
                Assert.True(Mvx.IoCProvider.Resolve<IMvxNavigationService>().CanNavigate(path).Result, key);
                Assert.Equal(target, routes.First(r => r.Key.IsMatch(path)).Value);
            }
        }

        [Fact]
        public async Task SignIn_EmptyPasswordOrMalformedPhone_ShowsTheValidatorText()
        {
            using var host = AppHost.Launch(AppHost.NewInstall());
            var signIn = Mvx.IoCProvider.IoCConstruct<SignInViewModel>();

            UserDialogs.Shown.Clear();
            signIn.InputData.Value = "9990000001";
            signIn.Password = "";
            await ((MvxAsyncCommand)signIn.SubmitCommand).ExecuteAsync();
            signIn.InputData.Value = "99900";
            signIn.Password = "Passw0rd1";
            await ((MvxAsyncCommand)signIn.SubmitCommand).ExecuteAsync();

            Assert.Equal(new[] { ("Error", "Fill in this field."), ("Error", "Enter a valid phone number.") },
                UserDialogs.Shown.Where(x => x.Kind == "Alert").Select(x => (x.Title, x.Message)));
        }
    }
}
