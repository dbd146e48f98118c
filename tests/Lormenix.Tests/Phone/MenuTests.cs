using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class MenuTests
    {
        [Fact]
        public void Guest_SideMenu_ListsTheGuestsItems_AndOpensTheirScreens()
        {
            using var app = PhoneApp.Guest();
            var menu = app.Do("drawer");
            Assert.Contains("- Offers", menu);
            Assert.Contains("- About the app", menu);
            Assert.DoesNotContain("- Profile", menu);
            Assert.DoesNotContain("- Notifications", menu);

            Assert.Contains("== MainActivity: Shopping lists", app.Do("tap Shopping lists"));
            app.Do("drawer");
            Assert.Contains("#support_service_intro_chat_button", app.Do("tap Support"));
            app.Do("drawer");
            Assert.Contains("#versionText", app.Do("tap About the app"));
            app.Do("drawer");
            Assert.Contains("#offers_sign_in_button", app.Do("tap Offers"));
        }

        [Fact]
        public void SignedIn_SideMenu_ListsTheMembersItems_AndOpensTheirScreens()
        {
            using var app = PhoneApp.SignedIn();
            var menu = app.Do("drawer");
            Assert.Contains("- My card", menu);
            Assert.Contains("- Purchase history", menu);
            Assert.DoesNotContain("- Offers", menu);

            Assert.Contains("\"Sign out\"", app.Do("tap Profile"));
            app.Do("drawer");
            Assert.Contains("\"7000 0000 0000 0001\"", app.Do("tap My card"));
            app.Do("drawer");
            app.Do("tap Personal offers");
            Assert.Contains("== MainActivity: Personal offers", app.Do("wait Your favourite goods"));
            app.Do("drawer");
            Assert.Contains("#notifications_view_recycler_view", app.Do("tap Notifications"));
        }

        // C3: the app ships English and Russian texts; choosing Russian shows the app in Russian, and the choice is kept over a restart.
        [Fact]
        public void ChangeLanguage_FromTheMenu_OffersTheLanguages_AndShowsTheAppInIt()
        {
            using var app = PhoneApp.Guest();
            app.Do("drawer");
            Assert.Contains("[actionsheet] Language: Choose the app language <Russian> <English> <Cancel>", app.Do("tap #menu_language_button"));

            app.Do("dialog Russian");
            var menu = app.Do("drawer");
            Assert.Contains("#menu_language_button <RU>", menu);
            Assert.Contains("- Списки покупок", menu);

            app.Restart();
            app.Do("wait #offers_recycler_view");
            menu = app.Do("drawer");
            Assert.Contains("#menu_language_button <RU>", menu);
            Assert.Contains("- Списки покупок", menu);
        }
    }
}
