using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class SignInTests
    {
        private static PhoneApp OnSignIn(string phone = null)
        {
            var app = PhoneApp.Guest();
            app.Do("tap #offers_sign_in_button");
            if (phone != null)
                app.Do("type #signin_phone_editText " + phone);
            return app;
        }

        [Fact]
        public void SignIn_WithPhoneAndPassword_GivesTheMembersMenu()
        {
            using var app = OnSignIn("9990000001");
            app.Do("type #signin_password_textView Passw0rd1");
            app.Do("tap #signin_submit_button");
            var home = app.Do("wait == MainActivity");
            Assert.Contains("== MainActivity: My card", home);
            Assert.Contains("[CODE_128: 7000000000000001]", home);
            Assert.DoesNotContain("<Sign in>", home);

            var menu = app.Do("drawer");
            Assert.Contains("- Profile", menu);
            Assert.Contains("- Purchase history", menu);
        }

        [Fact]
        public void SignIn_RefusesABadPhone_AnEmptyPassword_AndAWrongPassword_ThenAsksForACaptcha()
        {
            using var app = OnSignIn("999000");
            Assert.Contains("[alert] Error: Enter a valid phone number.", app.Do("tap #signin_submit_button"));
            app.Do("dialog Ok");

            app.Do("type #signin_phone_editText 9990000001");
            Assert.Contains("[alert] Error: Fill in this field.", app.Do("tap #signin_submit_button"));
            app.Do("dialog Ok");

            // The keyboard's action key on the password field submits too.
            app.Do("type #signin_password_textView Passw0rd2");
            Assert.Contains("[alert] Error: Incorrect login or password", app.Do("action #signin_password_textView"));
            Assert.Contains("== SignInActivity", app.Screen);
            app.Do("dialog Ok");

            // After two wrong passwords in a row the back end asks for a captcha: dismissed, it fails; solved, the right
            // password signs in.
            app.Do("tap #signin_submit_button");
            app.Do("dialog Ok");
            app.Do("tap #signin_submit_button");
            Assert.Contains("#captcha_web_view web: ", app.Do("wait I am not a robot"));
            Assert.Contains("[alert] Error: The captcha check failed.", app.Do("back"));
            app.Do("dialog Ok");
            app.Do("type #signin_password_textView Passw0rd1");
            app.Do("tap #signin_submit_button");
            app.Do("wait I am not a robot");
            app.Do("tap I am not a robot");
            app.Do("wait == MainActivity");
            Assert.Contains("- Profile", app.Do("drawer"));
        }

        [Fact]
        public void SignIn_WithTwoFactor_RefusesAWrongCode_AndTakesTheCodeSentAgain()
        {
            using var app = OnSignIn("9990000002");
            app.Do("type #signin_password_textView Passw0rd2");
            var screen = app.Do("tap #signin_submit_button");
            Assert.Contains("#signin_confirm_code_contact \"79990000002\"", screen);
            Assert.Contains("(60)> (disabled)", screen);
            var first = app.Server.Sent["79990000002"];

            Assert.Contains("[alert] Error: Incorrect confirmation code", app.Do("type #signin_confirm_code_pin_input " + (first == "000000" ? "111111" : "000000")));
            app.Do("dialog Ok");

            // The code can be sent again once the screen's count is over.
            Thread.Sleep(TimeSpan.FromSeconds(55));
            app.Do("wait <Send the code again>");
            app.Do("tap #signin_confirm_code_repeat_button");
            Assert.Contains("#signin_confirm_code_repeat_button <Send the code again (60)> (disabled)", app.Screen);

            app.Do("type #signin_confirm_code_pin_input " + app.Server.Sent["79990000002"]);
            Assert.Contains("== MainActivity: My card", app.Do("wait == MainActivity"));
            Assert.Contains("\"7000 0000 0000 0002\"", app.Screen);

            // This member's personal offer lists its goods with their discounts and codes.
            app.Do("drawer");
            app.Do("tap Personal offers");
            app.Do("wait #offer_item_title \"Your coffee prices\"");
            var goods = app.Do("tap #offers_recycler_view[0]");
            Assert.Contains("#personal_offer_detail_item_title \"Cappuccino 300 ml\"", goods);
            Assert.Contains("#personal_offer_detail_item_discount \"20% off\"", goods);
            Assert.Contains("#personal_offer_detail_item_codes \"2000000091023\"", goods);
        }

        [Fact]
        public void SignUp_FromSignIn_OpensSignUpsFirstScreen()
        {
            using var app = OnSignIn();
            Assert.Contains("== SignUpActivity: Choose a card", app.Do("tap #signin_signup_button"));
        }

        [Fact]
        public void ForgotPassword_OpensTheResetWithTheTypedPhone()
        {
            using var app = OnSignIn("9990000001");
            var screen = app.Do("tap #signin_reset_password_button");
            Assert.Contains("== ResetPasswordActivity: Reset password", screen);
            Assert.Contains("#reset_password_search_phone_edit_text [9990000001]", screen);
        }

        [Fact]
        public void SocialSignIn_WithANewAccount_GoesOnToSignUp()
        {
            using var app = OnSignIn();
            app.Do("tap VKontakte");

            Assert.Contains("== SignUpActivity: Sign up", app.Do("wait SignUpActivity"));
            Assert.Contains(app.Server.Users, u => u.Social.Any(s => s.Provider == Caldavex.PublicApi.SDK.OAuthProviderType.Vkontakte));
        }
    }
}
