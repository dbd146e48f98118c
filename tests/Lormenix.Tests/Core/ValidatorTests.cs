using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Validators;
using Xunit;

namespace Lormenix.Tests.Core
{
    [Collection(CoreMvx.Name)]
    public class ValidatorTests
    {
        public ValidatorTests() => CoreMvx.Reset();

        [Theory]
        [InlineData("9001234567", true)]
        [InlineData("900123456", false)]
        [InlineData("90012345678", false)]
        [InlineData("900123456a", false)]
        [InlineData("", false)]
        public void Phone_MustMatchTheFormatAndHaveMoreThanEightDigits(string digits, bool valid)
        {
            var phone = PhoneInputData.BaseSetup();
            phone.Value = digits;

            Assert.Equal(valid, new PhoneInputValidator().Validate(phone).IsValid);
        }

        [Theory]
        [InlineData("1234567812345678", true)]
        [InlineData("123456781234567", false)]
        [InlineData("1234 5678 1234 5678", false)]
        [InlineData(null, false)]
        public void Card_MustHaveTheConfiguredNumberOfDigits(string number, bool valid)
        {
            var result = new CardInputValidator().Validate(new CardInputData { Value = number });

            Assert.Equal(valid, result.IsValid);
            Assert.True(valid || result.Errors[0].ErrorMessage == "Validator.CardInput.InvalidInput.Text");
        }

        [Theory]
        [InlineData("secret1", "secret1", null)]
        [InlineData("secret1", "secret2", "Validator.Password.NotMatchPasswords")]
        [InlineData("", "", "Validator.Password.MustNotEmpy")]
        public void NewAndChangedPassword_MustBeFilledAndConfirmed(string password, string confirmation, string error)
        {
            var created = new NewPasswordValidator().Validate(new NewPasswordData { NewPassword = password, ConfirmPassowrd = confirmation });
            var changed = new ChangePasswordValidator().Validate(new ChangePasswordData { OldPassword = "old", NewPassword = password, ConfirmPassowrd = confirmation });

            foreach (var result in new[] { created, changed })
            {
                Assert.Equal(error == null, result.IsValid);
                Assert.True(error == null || result.Errors.Exists(x => x.ErrorMessage == error));
            }
        }

        [Fact]
        public void ChangedPassword_NeedsTheOldOne()
        {
            var result = new ChangePasswordValidator().Validate(new ChangePasswordData { NewPassword = "secret1", ConfirmPassowrd = "secret1" });

            Assert.False(result.IsValid);
            Assert.All(result.Errors, x => Assert.Equal("OldPassword", x.PropertyName));
        }
    }
}
