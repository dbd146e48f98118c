using System.Linq;
using Xunit;

namespace Lormenix.Tests.Phone
{
    // My card and the card management screens, from the side menu and the profile.
    [Collection(OnThePhone.Name)]
    public class CardTests
    {
        private static StubServer.User Anna(PhoneApp app) => app.Server.Users.First(u => u.Login == "79990000001");

        private static PhoneApp MyCards()
        {
            var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap Profile");
            app.Do("tap Manage cards");
            return app;
        }

        [Fact]
        public void MyCard_ShowsTheNumber_TheBarAndQrCodes_AndTheBalance_PulledToRefresh()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap My card");
            var screen = app.Do("wait CODE_128");
            Assert.Contains("== MainActivity: My card", screen);
            Assert.Contains("\"7000 0000 0000 0001\"", screen);
            Assert.Contains("[CODE_128: 7000000000000001]", screen);
            Assert.Contains("\"1 250.00\"", screen);

            app.Do("tap #card_type_selector_button");
            Assert.Contains("[QR_CODE: 7000000000000001:", app.Do("wait QR_CODE"));

            Anna(app).Balances[0].Amount = 2000;
            app.Do("refresh #profile_card_view_recycler_view");
            Assert.Contains("\"2 000.00\"", app.Do("wait 2 000.00"));
        }

        [Fact]
        public void MyCard_WithoutACard_IssuesAVirtualCard()
        {
            using var app = PhoneApp.SignedIn();
            Anna(app).Cards.Clear();
            app.Do("drawer");
            app.Do("tap My card");
            app.Do("wait Issue a virtual card");

            app.Do("tap Issue a virtual card");
            var number = Anna(app).Cards.Single().Number;
            Assert.StartsWith("7770", number);
            Assert.Contains($"[CODE_128: {number}]", app.Do("wait CODE_128"));
            Assert.DoesNotContain("<Issue a virtual card>", app.Screen);
            Assert.DoesNotContain("[alert]", app.Screen);
        }

        [Fact]
        public void Cards_ListsMyCards()
        {
            using var app = MyCards();
            Assert.Contains("== MainActivity: My cards", app.Screen);
            Assert.Contains("#profile_card_recycler_view list (1 items)", app.Screen);
            Assert.Contains("\"7000 0000 0000 0001\"", app.Screen);
        }

        [Fact]
        public void Cards_AddAPhysicalCard_ByScanningItsNumber()
        {
            using var app = MyCards();
            app.Do("menu Add a card");
            app.Do("scan 7000000000000103");
            app.Do("tap Scan the card");
            var screen = app.Do("tap Attach the card");
            Assert.Contains("#profile_card_recycler_view list (2 items)", screen);
            Assert.Contains("\"7000 0000 0000 0103\"", screen);
            Assert.Contains(Anna(app).Cards, c => c.Number == "7000000000000103");
        }

        [Fact]
        public void Cards_Block_WithThePassword_ThenTheQrCodeIsRefused_AndUnblockIsOffered()
        {
            using var app = MyCards();
            app.Do("tap Actions");
            app.Do("dialog Block");
            app.Do("type Password Passw0rd1");
            app.Do("tap Block");
            Assert.True(Anna(app).Cards[0].Block == true);

            Assert.Contains("<Unblock>", app.Do("tap Actions"));
            app.Do("dialog Cancel");
            app.Do("drawer");
            app.Do("tap My card");
            app.Do("tap #card_type_selector_button");
            Assert.Contains("\"The card is blocked\"", app.Do("wait The card is blocked"));
        }

        [Fact]
        public void Cards_Replace_PutsTheNewCardInTheOldOnesPlace()
        {
            using var app = MyCards();
            app.Do("tap Actions");
            app.Do("dialog Replace");
            app.Do("type \"Card number\" 7000000000000101");
            app.Do("type Password Passw0rd1");
            var screen = app.Do("tap Replace");
            Assert.Contains("#profile_card_recycler_view list (1 items)", screen);
            Assert.Contains("\"7000 0000 0000 0101\"", screen);
            Assert.Equal(1850.0, Anna(app).Cards.Single().Accumulated.Amount.Value);
        }

        [Fact]
        public void Cards_WrongInput_IsRefusedWithItsMessage()
        {
            using var app = MyCards();
            app.Do("tap Actions");
            app.Do("dialog Block");
            Assert.Contains("[alert] Error: Fill in this field.", app.Do("tap Block"));
            app.Do("dialog Ok");
            app.Do("type Password wrong");
            Assert.Contains("[alert] Error: Incorrect password", app.Do("tap Block"));
            app.Do("dialog Ok");
            app.Do("back");

            app.Do("tap Actions");
            app.Do("dialog Replace");
            app.Do("type \"Card number\" 7000000000000102");
            app.Do("type Password Passw0rd1");
            Assert.Contains("[alert] Error: Enter the card password.", app.Do("tap Replace"));
            app.Do("dialog Ok");
            app.Do("back");

            app.Do("menu Add a card");
            app.Do("type \"Card number\" 123");
            Assert.Contains("[alert] Error: Enter a valid card number.", app.Do("tap Attach the card"));
            Assert.False(Anna(app).Cards[0].Block == true);
            Assert.Single(Anna(app).Cards);
        }
    }
}
