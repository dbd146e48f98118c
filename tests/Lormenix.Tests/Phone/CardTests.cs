using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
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
            app.Server.QrLifetimeSeconds = 1;
            app.Do("drawer");
            app.Do("tap My card");
            var screen = app.Do("wait CODE_128");
            Assert.Contains("== MainActivity: My card", screen);
            Assert.Contains("\"7000 0000 0000 0001\"", screen);
            Assert.Contains("[CODE_128: 7000000000000001]", screen);
            Assert.Contains("\"1 250.00\"", app.Do("wait 1 250.00"));

            app.Do("tap #card_type_selector_button");
            var qr = Regex.Match(app.Do("wait QR_CODE"), @"\[QR_CODE: 7000000000000001:\d+\]").Value;
            Assert.NotEmpty(qr);
            // The QR code is renewed once its lifetime (a second here) is over.
            for (var i = 0; i < 30 && app.Screen.Contains(qr); i++)
            {
                Thread.Sleep(100);
                app.Do("screen");
            }
            Assert.Matches(@"\[QR_CODE: 7000000000000001:\d+\]", app.Screen);
            Assert.DoesNotContain(qr, app.Screen);

            Anna(app).Balances[0].Amount = 2000;
            app.Do("refresh #profile_card_view_recycler_view");
            Assert.Contains("\"2 000.00\"", app.Do("wait 2 000.00"));
        }

        [Fact]
        public void MyCard_ExpandsTheExpiringPoints_AndShowsTheCodeFullScreen()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap My card");
            var screen = app.Do("tap #profile_card_view_recycler_view[0]#profile_card_bonus_view_arrow_image");
            Assert.Contains("#profile_card_bonus_expire_table_period \"In over a year\"", screen);
            Assert.Contains("#profile_card_bonus_expire_table_withdraw \"-200.00\"", screen);

            screen = app.Do("tap #profile_barcode_layout");
            Assert.Contains("[dialog]", screen);
            // The dialog's code is drawn off the UI thread.
            for (var i = 0; i < 50 && !screen.Contains("  [CODE_128: 7000000000000001]"); i++)
                screen = app.Do("screen");
            Assert.Contains("  [CODE_128: 7000000000000001]", screen);
            app.Do("back");

            // The floating card button over the screens opens the code full screen too.
            screen = app.Do("tap #cardButton");
            Assert.Contains("== ProfileBarcodeActivity: My card", screen);
            Assert.Contains("[CODE_128: 7000000000000001]", screen);
            Assert.Contains("== MainActivity: My card", app.Do("tap Cancel"));
        }

        [Fact]
        public void MyCard_WithoutACard_IssuesAVirtualCard()
        {
            using var app = PhoneApp.SignedIn("9990000008", "Passw0rd8");
            app.Do("drawer");
            app.Do("tap My card");
            app.Do("wait Issue a virtual card");

            app.Do("tap Issue a virtual card");
            app.Do("wait CODE_128: 7770");
            var number = app.Server.Users.Single(u => u.Login == "79990000008").Cards.Single().Number;
            Assert.Contains($"[CODE_128: {number}]", app.Screen);
            Assert.Contains($"\"{number.Substring(0, 4)} {number.Substring(4, 4)} {number.Substring(8, 4)} {number.Substring(12)}\"", app.Screen);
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
            app.Do("tap Attach the card");
            var screen = app.Do("wait 7000 0000 0000 0103");
            Assert.Contains("#profile_card_recycler_view list (2 items)", screen);
            Assert.Contains("\"7000 0000 0000 0103\"", screen);
            Assert.Contains(Anna(app).Cards, c => c.Number == "7000000000000103");
            // The second card's own actions are for it.
            app.Do("tap #profile_card_recycler_view[1] Actions");
            Assert.Contains("\"7000 0000 0000 0103\"", app.Do("dialog Block"));
        }

        [Fact]
        public void Cards_Block_WithThePassword_ThenTheQrCodeIsRefused_AndUnblockIsOffered()
        {
            using var app = MyCards();
            app.Do("tap Actions");
            app.Do("dialog Block");
            app.Do("type Password Passw0rd1");
            app.Do("tap Block");
            app.Do("wait == MainActivity: My cards");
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
            app.Do("tap Replace");
            var screen = app.Do("wait 7000 0000 0000 0101");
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
            app.Do("tap Block");
            Assert.Contains("[alert] Error: Fill in this field.", app.Do("wait [alert]"));
            app.Do("dialog Ok");
            app.Do("type Password wrong");
            app.Do("tap Block");
            Assert.Contains("[alert] Error: Incorrect password", app.Do("wait [alert]"));
            app.Do("dialog Ok");
            app.Do("back");

            app.Do("tap Actions");
            app.Do("dialog Replace");
            app.Do("type \"Card number\" 7000000000000102");
            app.Do("type Password Passw0rd1");
            app.Do("tap Replace");
            Assert.Contains("[alert] Error: Enter the card password.", app.Do("wait [alert]"));
            app.Do("dialog Ok");
            app.Do("back");

            app.Do("menu Add a card");
            app.Do("type \"Card number\" 123");
            app.Do("tap Attach the card");
            Assert.Contains("[alert] Error: Enter a valid card number.", app.Do("wait [alert]"));
            Assert.False(Anna(app).Cards[0].Block == true);
            Assert.Single(Anna(app).Cards);
        }
    }
}
