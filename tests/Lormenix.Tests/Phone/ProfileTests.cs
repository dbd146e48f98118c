using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Caldavex.PublicApi.SDK;
using Lormenix.Core;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class ProfileTests
    {
        // The seeded user signed in, on the profile menu of the side menu.
        private static PhoneApp OnProfile()
        {
            var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap Profile");
            return app;
        }

        private static StubServer.User Anna(PhoneApp app) => app.Server.Users.Single(u => u.Login == "79990000001");

        // A code other than the one sent.
        private static string Wrong(string code) => code == "0000" ? "1111" : "0000";

        [Fact]
        public void ProfileMenu_ListsTheSignedInUsersScreens_TheInvitationOfAFriendGoesByMail()
        {
            using var app = OnProfile();
            Assert.Contains("== MainActivity: Profile", app.Screen);
            foreach (var item in new[] { "\"Anna Smirnova\"", "\"Contacts\"", "\"Change password\"", "\"Manage cards\"", "\"Invite a friend\"", "\"Leave the programme\"", "\"Sign out\"" })
                Assert.Contains(item, app.Screen);

            Assert.Contains("\"Invite friends and get points.\"", app.Do("tap Invite a friend"));
            var mail = app.Do("tap Invite a friend");
            Assert.Contains("[started] android.intent.action.CHOOSER", mail);
            Assert.Contains("android.intent.extra.SUBJECT=Join me", mail);
            Assert.Matches("android.intent.extra.TEXT=.* invites you to Lormenix\\. Get the app: https://play\\.google\\.com/\\S+ https://apps\\.apple\\.com/\\S+ https://\\S+\\. Card: 7000000000000001", mail);
        }

        [Fact]
        public void PersonalInformation_AnEditedNameDateAndChoiceAreSaved_TheServerKeepsThem_MyCardShowsTheNewName()
        {
            using var app = OnProfile();
            Assert.Contains("\"12 May 1990\"", app.Do("tap Personal information"));
            Assert.Contains("\"Female\"", app.Screen);
            app.Do("type Smirnova Petrova");
            app.Do("tap #base_quesionary_recycler_view[3]");
            app.Do("pick 1991-01-02");
            // "What do you like?" is chosen in the sheet of its answers.
            app.Do("tap #base_quesionary_recycler_view[6]");
            app.Do("tap Coffee");
            app.Do("tap Books");
            Assert.Contains("#value \"Coffee, Books\"", app.Do("back"));

            Assert.Contains("\"Anna Petrova\"", app.Do("tap Save"));
            Assert.Equal(("Petrova", "1991-01-02"), (Anna(app).LastName, Anna(app).BirthDay?.ToString("yyyy-MM-dd")));
            Assert.Equal(new[] { 4, 5 }, Anna(app).Answers[21].FixedAnswerIds.OrderBy(i => i));
            Assert.Contains("\"02 January 1991\"", app.Do("tap Personal information"));
            Assert.Contains("\"Female\"", app.Screen);
            Assert.Contains("\"Coffee, Books\"", app.Screen);

            app.Do("drawer");
            Assert.Contains("\"Petrova Anna \"", app.Do("tap My card"));
        }

        [Fact]
        public void PersonalInformation_TheBirthdayPickerEndsToday_ABlankRequiredAnswerIsRefused_NothingIsSaved()
        {
            using var app = OnProfile();
            app.Do("tap Personal information");
            app.Do("type Smirnova Petrova");
            app.Do("tap #base_quesionary_recycler_view[3]");
            Assert.Contains("refuses 2100-01-01", app.Refused("pick 2100-01-01"));
            app.Do("back");
            app.Do("type Anna");

            Assert.Contains("== MainActivity: Personal information", app.Do("tap Save"));
            Assert.Equal(("Anna", "Smirnova"), (Anna(app).FirstName, Anna(app).LastName));
        }

        [Fact]
        public void ChangePhone_WithTheCodeTheServerSends_TheNewNumberIsTheUsers()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            app.Do("tap Change phone");
            app.Do("type Phone 9990000009");
            var sent = app.Do("tap Get the code");
            Assert.Contains("We sent a code to +79990000009", sent);
            Assert.Contains("#profile_base_confirm_code_textInput[0] []", sent);

            app.Do("type #profile_base_confirm_code_textInput[0] " + app.Server.Sent["79990000009"]);
            Assert.Contains("== MainActivity: Contacts", app.Screen);
            Assert.Contains("\"+79990000009\"", app.Screen);
            Assert.Equal("79990000009", Anna(app).Phone);
        }

        [Fact]
        public void ChangePhone_RefusesAShortNumber_ATakenOne_AndAWrongCode()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            app.Do("tap Change phone");
            app.Do("type Phone 123");
            Assert.Contains("[alert] Error: Enter a valid phone number.", app.Do("tap Get the code"));
            app.Do("dialog Ok");
            app.Do("type 123 9990000002");
            Assert.Contains("[alert] Error: This phone number is already registered", app.Do("tap Get the code"));
            app.Do("dialog Ok");
            app.Do("type 9990000002 9990000009");
            app.Do("tap Get the code");

            Assert.Contains("[alert] Error: Incorrect confirmation code", app.Do("type #profile_base_confirm_code_textInput[0] " + Wrong(app.Server.Sent["79990000009"])));
            Assert.Equal(("79990000001", "79990000009"), (Anna(app).Phone, Anna(app).PendingPhone));
            app.Do("dialog Ok");
            Assert.Contains("== MainActivity: Change phone", app.Do("tap Cancel"));
            Assert.Null(Anna(app).PendingPhone);
        }

        [Fact]
        public void ChangeEmail_WithTheCodeTheServerSends_TheNewAddressIsTheUsers()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            app.Do("tap Change e-mail");
            app.Do("type E-mail anna.new@example.com");
            app.Do("tap Get the code");

            app.Do("type #profile_base_confirm_code_textInput[0] " + app.Server.Sent["anna.new@example.com"]);
            Assert.Contains("== MainActivity: Contacts", app.Screen);
            Assert.Contains("\"anna.new@example.com\"", app.Screen);
            Assert.Equal("anna.new@example.com", Anna(app).Email);
        }

        [Fact]
        public void ChangeEmail_ConfirmedByLink_OnlyOnceTheLinkIsOpened()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            app.Do("tap Change e-mail");
            app.Do("type E-mail anna.new@example.com");
            app.Do("tap Get the code");
            Assert.Contains("[alert] Error: The e-mail isn't confirmed yet.", app.Do("tap I followed the link"));
            app.Do("dialog Ok");

            OpenLink($"/ConfirmEmail?email=anna.new%40example.com&code={app.Server.Sent["anna.new@example.com"]}");
            Assert.Contains("\"anna.new@example.com\"", app.Do("tap I followed the link"));
            Assert.Contains("== MainActivity: Contacts", app.Screen);
            Assert.Equal("anna.new@example.com", Anna(app).Email);
        }

        // The social network's page left with back links nothing; answered, the account is the user's, VK offers unlinking,
        // and signing in with the network signs this member in.
        [Fact]
        public void SocialAccount_LinkedFromContacts_NotWhenTheUserGoesBack_ThenSignsTheMemberIn()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            var vk = app.Server.SocialProviders.Single().AuthorizeUri;
            var authorize = vk.Target;
            vk.Target = "/social/waiting?provider=VKontakte";
            Assert.Contains("== SocialActivity: VK", app.Do("tap VK"));
            Assert.Contains("== MainActivity: Contacts", app.Do("back"));
            Assert.Empty(Anna(app).Social);

            vk.Target = authorize;
            var contacts = app.Do("tap VK");
            Assert.Contains("== MainActivity: Contacts", contacts);
            // Back from the social screen, the floating card button is there once.
            Assert.Single(Regex.Matches(contacts, "#cardButton"));
            Assert.Contains(Anna(app).Social, s => s.Provider == OAuthProviderType.Vkontakte);
            Assert.Contains("[Confirm] Social account: Unlink this account?", app.Do("tap VK"));

            // Signed out, the same person's sign-in with the network is this member's.
            app.Do("dialog Cancel");
            app.Do("back");
            app.Do("tap Sign out");
            app.Do("tap #offers_sign_in_button");
            app.Do("tap VKontakte");
            Assert.Contains("\"Smirnova Anna \"", app.Do("wait == MainActivity"));
        }

        [Fact]
        public void Subscriptions_TheSwitchedChannelsAreKeptByTheServer()
        {
            using var app = OnProfile();
            app.Do("tap Contacts");
            app.Do("tap #profile_contact_recycler_view[6]#switcher");
            app.Do("tap #profile_contact_recycler_view[8]#switcher");

            Assert.All(Anna(app).Subscriptions, s => Assert.True(s.SmsNotification.Selected));
            Assert.False(Anna(app).Subscriptions.Single(s => s.ExternalId == "Advertisement").PushNotification.Selected);
            Assert.True(Anna(app).Subscriptions.Single(s => s.PushNotification.ReadOnly == true).PushNotification.Selected);
            app.Do("back");
            app.Do("tap Contacts");
            Assert.Matches("\"SMS\"\\s+#switcher \\[x\\]", app.Screen);
            Assert.Matches("\"Push notifications\"\\s+#switcher \\[ \\]", app.Screen);
        }

        [Fact]
        public void ChangePassword_ThenTheUserSignsInWithTheNewOne()
        {
            using var app = OnProfile();
            app.Do("tap Change password");
            app.Do("type \"Current password\" Passw0rd1");
            app.Do("type \"New password\" Newpass12");
            app.Do("type \"Repeat the new password\" Newpass12");
            Assert.Contains("[alert] Done: Your password has been changed.", app.Do("tap Change password"));
            app.Do("dialog Ok");

            app.Do("tap Sign out");
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText 9990000001");
            app.Do("type #signin_password_textView Newpass12");
            app.Do("tap #signin_submit_button");
            app.Do("wait == MainActivity");
            app.Do("drawer");
            Assert.Contains("\"Anna Smirnova\"", app.Do("tap Profile"));
        }

        [Fact]
        public void ChangePassword_KeepsTheButtonOffTillTheRulesHold_RefusesAMismatchAndAWrongCurrentPassword()
        {
            using var app = OnProfile();
            app.Do("tap Change password");
            app.Do("type \"Current password\" Wrong0pass");
            app.Do("type \"New password\" newpass");
            Assert.Contains("<Change password> (disabled)", app.Screen);
            Assert.Contains("[ ] A capital letter", app.Screen);
            app.Do("type newpass Newpass12");
            app.Do("type \"Repeat the new password\" Newpass13");
            Assert.Contains("[alert] Error: The passwords don't match.", app.Do("tap Change password"));
            app.Do("dialog Ok");
            app.Do("type Newpass13 Newpass12");

            Assert.Contains("[alert] Error: The current password is incorrect", app.Do("tap Change password"));
            Assert.Equal("Passw0rd1", Anna(app).Password);
        }

        [Fact]
        public void LogOut_BackToTheGuest_AlsoAfterARestart()
        {
            using var app = OnProfile();
            Assert.Contains("#offers_sign_in_button", app.Do("tap Sign out"));
            Assert.DoesNotContain("- Profile", app.Do("drawer"));

            app.Restart();
            app.Do("wait #offers_recycler_view");
            Assert.DoesNotContain("- Profile", app.Do("drawer"));
        }

        [Fact]
        public void LeaveTheProgramme_WithAReasonAndTheCode_TheUserIsSignedOut()
        {
            using var app = OnProfile();
            app.Do("tap Leave the programme");
            app.Do("type \"Why are you leaving?\" Moving abroad");
            app.Do("tap Get the code");
            Assert.Contains("[confirm] Leave the programme: Your account will be deleted. Continue?", app.Do("type \"Code from the SMS\" " + app.Server.Sent["79990000001"]));

            Assert.Contains("#offers_sign_in_button", app.Do("dialog Delete"));
            Assert.Equal(PersonState.Deregistered, Anna(app).State);
            Assert.DoesNotContain("- Profile", app.Do("drawer"));
        }

        [Fact]
        public void LeaveTheProgramme_AWrongCodeOrACancelledQuestion_KeepsTheUser()
        {
            using var app = OnProfile();
            app.Do("tap Leave the programme");
            app.Do("tap Get the code");
            var code = app.Server.Sent["79990000001"];
            app.Do("type \"Code from the SMS\" " + Wrong(code));
            Assert.Contains("[alert] Error: Incorrect confirmation code", app.Do("dialog Delete"));
            app.Do("dialog Ok");
            app.Do("type " + Wrong(code) + " " + code);

            Assert.Contains("== MainActivity: Confirm leaving", app.Do("dialog Cancel"));
            Assert.Equal(PersonState.Registered, Anna(app).State);
        }

        // The user opens a link of a letter from the back end.
        private static void OpenLink(string path)
        {
            var assembly = typeof(CoreApp).Assembly;
            using var reader = new StreamReader(assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(n => n.EndsWith("config.yaml"))));
            var appUrl = Regex.Match(reader.ReadToEnd(), @"AppUrl:\s*(\S+)").Groups[1].Value;
            using var http = new HttpClient();
            http.GetAsync(appUrl.TrimEnd('/') + path).Result.EnsureSuccessStatusCode();
        }
    }
}
