using System.Linq;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class SignUpTests
    {
        [Fact]
        public void SignUpFromTheOffers_RegistersTheMemberWithAScannedCard_SignedInAlsoAfterARestart()
        {
            using var app = OnThePhoneScreen();
            Consent(app, "9990000003");
            app.Do("type #signup_confirm_code_editText " + app.Server.Sent["79990000003"]);
            Password(app, "Passw0rd3");
            Assert.Contains("#question_name_view \"Gender\"", app.Screen);
            AboutYou(app);
            app.Do("scan 7000000000000101");
            app.Do("tap #signup_scan_card_button");
            Assert.Contains("[alert] Done: Welcome to the programme!", app.Do("tap #signup_assign_card_submit_button"));

            Assert.Contains("\"7000 0000 0000 0101\"", app.Do("dialog Ok"));
            var user = app.Server.Users.Single(u => u.Phone == "79990000003");
            Assert.Equal((PersonState.Registered, "Passw0rd3", "Ann", 1990), (user.State, user.Password, user.FirstName, user.BirthDay?.Year));
            Assert.DoesNotContain("SignUpActivity", app.Do("back"));
            app.Restart();
            Assert.Contains("== MainActivity: My card", app.Do("wait 7000 0000 0000 0101"));
        }

        [Fact]
        public void SignUpFromSignIn_KeepsThePhone_AndOpensTheOfferAndThePrivacyPolicyInTheViewer()
        {
            using var app = PhoneApp.Guest();
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText 9990000004");
            app.Do("tap #signin_signup_button");
            Assert.Contains("#signup_phone_editText [9990000004]", app.Do("tap #signup_type_card_virtual_button"));

            Assert.Contains("== SignUpActivity: Terms of use", app.Do("tap #signup_offer_button"));
            Assert.Contains("web: file:///android_asset/pdfjs/web/viewer.html?file=", app.Screen);
            app.Do("back");
            Assert.Contains("== SignUpActivity: Privacy policy", app.Do("tap #signup_privacy_button"));
            Assert.Contains("#signup_submit_button <Continue> (disabled)", app.Do("back"));
        }

        [Fact]
        public void Phone_SubmitWaitsForBothConsents_ABadOrATakenPhoneIsRefused()
        {
            using var app = OnThePhoneScreen();
            app.Do("type #signup_phone_editText 99900");
            Assert.Contains("#signup_submit_button <Continue> (disabled)", app.Do("tap #signup_accept_offer_checkBox"));
            Assert.DoesNotContain("<Continue> (disabled)", app.Do("tap #signup_accept_privacy_checkBox"));

            Assert.Contains("[alert] Error: Enter a valid phone number.", app.Do("tap #signup_submit_button"));
            app.Do("dialog Ok");
            app.Do("type #signup_phone_editText 9990000001");
            Assert.Contains("[alert] Error: This phone number is already registered", app.Do("tap #signup_submit_button"));
        }

        [Fact]
        public void Code_AWrongOneIsRefused_TheOneSentGoesOnToThePassword()
        {
            using var app = OnThePhoneScreen();
            Consent(app, "9990000005");
            var wrong = app.Server.Sent["79990000005"] == "0000" ? "1111" : "0000";
            Assert.Contains("[alert] Error: Incorrect confirmation code", app.Do("type #signup_confirm_code_editText " + wrong));
            app.Do("dialog Ok");
            Assert.Contains("== SignUpActivity: Set a password", app.Do("type #signup_confirm_code_editText " + app.Server.Sent["79990000005"]));
        }

        [Fact]
        public void Password_BreakingARuleKeepsSaveOff_AMismatchIsRefused_CancelReturnsTheGuest()
        {
            using var app = OnThePhoneScreen();
            Consent(app, "9990000006");
            app.Do("type #signup_confirm_code_editText " + app.Server.Sent["79990000006"]);
            app.Do("type #signup_new_password_editText passw0rd6");
            Assert.Contains("#signup_password_rule_checkBox [ ] A capital letter", app.Do("type #signup_confirm_password_editText passw0rd6"));
            Assert.Contains("#signup_new_password_submit_button <Save> (disabled)", app.Screen);

            app.Do("type #signup_new_password_editText Passw0rd6");
            Assert.Contains("[alert] Check your input: The passwords don't match.", app.Do("tap #signup_new_password_submit_button"));
            app.Do("dialog Ok");
            Assert.False(app.Server.Users.Single(u => u.Phone == "79990000006").PasswordSet);
            app.Do("tap #signup_new_password_cancel_button");
            Assert.Contains("#offers_sign_up_button <Sign up>", app.Do("dialog Ok"));
        }

        [Fact]
        public void Card_AWrongNumberIsRefused_AVirtualCardFinishesTheRegistration()
        {
            using var app = OnThePhoneScreen();
            Consent(app, "9990000007");
            app.Do("type #signup_confirm_code_editText " + app.Server.Sent["79990000007"]);
            Password(app, "Passw0rd7");
            AboutYou(app);
            app.Do("type #signup_card_number_editText 123");
            Assert.Contains("[alert] Error: Enter a valid card number.", app.Do("tap #signup_assign_card_submit_button"));
            app.Do("dialog Ok");

            Assert.Contains("[alert] Done: Welcome to the programme!", app.Do("tap #signup_virtual_card_button"));
            Assert.True(app.Server.Users.Single(u => u.Phone == "79990000007").Cards.Single() is VirtualCardInfo);
        }

        // A guest taps Sign up on the offers and chooses a physical card: the phone screen.
        private static PhoneApp OnThePhoneScreen()
        {
            var app = PhoneApp.Guest();
            app.Do("tap #offers_sign_up_button");
            app.Do("tap #signup_type_card_physical_button");
            return app;
        }

        // The phone, both consents, submit: the code screen.
        private static void Consent(PhoneApp app, string phone)
        {
            app.Do("type #signup_phone_editText " + phone);
            app.Do("tap #signup_accept_offer_checkBox");
            app.Do("tap #signup_accept_privacy_checkBox");
            app.Do("tap #signup_submit_button");
        }

        // The password twice, saved: the questionnaire.
        private static void Password(PhoneApp app, string password)
        {
            app.Do("type #signup_new_password_editText " + password);
            app.Do("type #signup_confirm_password_editText " + password);
            app.Do("tap #signup_new_password_submit_button");
        }

        // The questionnaire's required answers (the date from the picker), saved: the card screen.
        private static void AboutYou(PhoneApp app)
        {
            app.Do("type #base_quesionary_recycler_view[1]#value Ann");
            app.Do("tap #base_quesionary_recycler_view[3]");
            app.Do("pick 1990-05-17");
            app.Do("tap Save");
        }
    }
}
