using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class ResetPasswordTests
    {
        // The reset's first screen, opened from sign-in with the phone typed there.
        private static PhoneApp OnReset(string phone)
        {
            var app = PhoneApp.Guest();
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText " + phone);
            app.Do("tap #signin_reset_password_button");
            return app;
        }

        private static string NewPassword(PhoneApp app, string password, string again)
        {
            app.Do("type #reset_password_new_password_edit_text " + password);
            return app.Do("type #reset_password_confirm_password_edit_text " + again);
        }

        [Fact]
        public void Reset_WithTheCodeSent_SignsIn_AndTheNewPasswordSignsInLater()
        {
            using var app = OnReset("9990000001");
            Assert.Contains("#reset_password_contact_text_view \"79990000001\"", app.Do("tap #reset_password_search_button"));
            app.Do("type #reset_password_code_edit_text " + app.Server.Sent["79990000001"]);
            NewPassword(app, "NewPassw0rd", "NewPassw0rd");
            Assert.Contains("[alert] Done: Your password has been changed.", app.Do("tap #reset_password_submit_button"));
            Assert.Contains("== MainActivity: My card", app.Do("dialog Ok"));

            app.ClearData();
            app.PassTheIntro();
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText 9990000001");
            app.Do("type #signin_password_textView Passw0rd1");
            Assert.Contains("[alert] Error: Incorrect login or password", app.Do("tap #signin_submit_button"));
            app.Do("dialog Ok");
            app.Do("type #signin_password_textView NewPassw0rd");
            app.Do("tap #signin_submit_button");
            app.Do("wait == MainActivity");
            Assert.Contains("- Profile", app.Do("drawer"));
        }

        [Fact]
        public void Reset_RefusesABadPhone_AndAPhoneNoMemberHas()
        {
            using var app = OnReset("99900");
            Assert.Contains("[alert] Error: Enter a valid phone number.", app.Do("tap #reset_password_search_button"));
            app.Do("dialog Ok");

            app.Do("type #reset_password_search_phone_edit_text 9990000099");
            Assert.Contains("[alert] Error: No member with this phone number or e-mail", app.Do("tap #reset_password_search_button"));
            Assert.False(app.Server.Sent.ContainsKey("79990000099"));
        }

        [Fact]
        public void Reset_KeepsSaveOffForAWeakPassword_AndRefusesMismatchedPasswordsAndAWrongCode()
        {
            using var app = OnReset("9990000001");
            app.Do("tap #reset_password_search_button");
            var code = app.Server.Sent["79990000001"];
            app.Do("type #reset_password_code_edit_text " + (code == "0000" ? "1111" : "0000"));

            var screen = NewPassword(app, "newpassword", "newpassword");
            Assert.Contains("[ ] A capital letter", screen);
            Assert.Contains("#reset_password_submit_button <Save> (disabled)", screen);

            NewPassword(app, "NewPassw0rd", "NewPassw0rX");
            Assert.Contains("[alert] Error: The passwords don't match.", app.Do("tap #reset_password_submit_button"));
            app.Do("dialog Ok");

            NewPassword(app, "NewPassw0rd", "NewPassw0rd");
            Assert.Contains("[alert] Error: Incorrect confirmation code", app.Do("tap #reset_password_submit_button"));
            Assert.Equal("Passw0rd1", app.Server.Users.Find(u => u.Phone == "79990000001").Password);
        }
    }
}
