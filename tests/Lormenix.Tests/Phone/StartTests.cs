using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class StartTests
    {
        [Fact]
        public void FirstLaunch_ShowsTheIntroOnce_ThenTheGuestsOffers()
        {
            using var phone = PhoneApp.Guest();
            Assert.Contains("== MainActivity: Offers", phone.Screen);
            Assert.Contains("\"Double points on vegetables\"", phone.Screen);
            Assert.Contains("#offers_sign_in_button <Sign in>", phone.Screen);

            phone.Restart();
            Assert.DoesNotContain("#intro_next_button", phone.Do("wait #offers_recycler_view"));
        }
    }
}
