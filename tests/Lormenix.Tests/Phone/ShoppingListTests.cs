using System;
using System.Threading;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class ShoppingListTests
    {
        private static void OpenTheLists(PhoneApp app)
        {
            app.Do("drawer");
            app.Do("tap Shopping lists");
        }

        [Fact]
        public void Lists_AreMadeRenamedCopiedAndDeleted_AndOneOpens_KeptAfterARestart()
        {
            using var app = PhoneApp.Guest();
            OpenTheLists(app);
            Assert.Contains("#baskets_item_title_edit_text [Shopping list]", app.Do("menu New list"));

            app.Do("tap #baskets_item_more_button");
            app.Do("dialog Rename");
            app.Do("type #baskets_item_title_edit_text Weekend");
            Assert.Contains("[Weekend]", app.Do("action #baskets_item_title_edit_text"));

            // A blank name is refused and not kept: the copy below and the list after the restart are still Weekend.
            app.Do("tap #baskets_item_more_button");
            app.Do("dialog Rename");
            app.Do("type #baskets_item_title_edit_text");
            app.Do("action #baskets_item_title_edit_text");

            app.Do("tap #baskets_item_more_button");
            var screen = app.Do("dialog Copy");
            Assert.Contains("#baskets_recycler_view list (2 items)", screen);
            Assert.DoesNotContain("[Shopping list]", screen);

            app.Do("tap #baskets_recycler_view[1]#baskets_item_more_button");
            Assert.Contains("#baskets_recycler_view list (1 items)", app.Do("dialog Delete"));

            Assert.Contains("== MainActivity: Weekend (home) ==", app.Do("tap #baskets_recycler_view[0]"));

            app.Restart();
            app.Do("wait == MainActivity");
            OpenTheLists(app);
            Assert.Contains("[Weekend]", app.Screen);
        }

        [Fact]
        public void Lists_AreTheUsersOwn()
        {
            using var app = PhoneApp.Guest();
            OpenTheLists(app);
            app.Do("menu New list");

            app.Do("drawer");
            app.Do("tap Offers");
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText 9990000001");
            app.Do("type #signin_password_textView Passw0rd1");
            app.Do("tap #signin_submit_button");
            app.Do("wait == MainActivity");
            OpenTheLists(app);
            Assert.Contains("\"No shopping lists yet\"", app.Screen);
        }

        [Fact]
        public void Products_AreAddedFromTheHints_CountedInUnits_CheckedAndCleared()
        {
            using var app = PhoneApp.Guest();
            OpenTheLists(app);
            app.Do("menu New list");
            app.Do("tap #baskets_recycler_view[0]");
            // The hints come from the back end after the screen opens: the drop-down shows once they are there.
            var until = DateTime.UtcNow.AddSeconds(30);
            while (!app.Do("type #basket_details_auto_text_view mil").Contains("~ Chocolate milk") && DateTime.UtcNow < until)
                Thread.Sleep(250);
            app.Do("tap Chocolate milk");
            app.Do("action #basket_details_auto_text_view");
            app.Do("type #basket_details_auto_text_view Apples");
            app.Do("action #basket_details_auto_text_view");

            app.Do("tap #basket_details_recycler_view[0]");
            app.Do("tap +");
            app.Do("tap #basket_details_item_weight_type_button");
            var screen = app.Do("tap Save");
            Assert.Contains("#basket_details_item_product_text_view \"Apples\"\n    #basket_details_item_count_text_view \"2 kg\"", screen.Replace("\r", ""));

            screen = app.Do("swipe #basket_details_recycler_view[1]");
            Assert.Contains("#basket_details_item_product_text_view \"Chocolate milk\"\n#basket_details_clear_button", screen.Replace("\r", ""));

            app.Do("tap Clear the list");
            Assert.Contains("\"No products yet\"", app.Do("dialog Clear"));
        }

        [Fact]
        public void Products_IgnoreABlankTitle_ACountBelowNothing_AndACancelledClear()
        {
            using var app = PhoneApp.Guest();
            OpenTheLists(app);
            app.Do("menu New list");
            app.Do("tap #baskets_recycler_view[0]");
            app.Do("type #basket_details_auto_text_view");
            Assert.Contains("\"No products yet\"", app.Do("action #basket_details_auto_text_view"));

            app.Do("type #basket_details_auto_text_view Bread");
            app.Do("action #basket_details_auto_text_view");
            app.Do("tap #basket_details_recycler_view[0]");
            app.Do("tap -");
            Assert.Contains("#basket_details_item_count_edit_text [0]", app.Do("tap -"));

            app.Do("tap Save");
            app.Do("tap Clear the list");
            Assert.Contains("#basket_details_recycler_view list (1 items)", app.Do("dialog Cancel"));

            // A product's row removes it.
            app.Do("tap #basket_details_recycler_view[0]");
            Assert.Contains("\"No products yet\"", app.Do("tap Remove"));
        }

        [Fact]
        public void AnOffer_GoesToTheShoppingList_FromTheOffers()
        {
            using var app = PhoneApp.Guest();
            var screen = app.Do("tap #offers_recycler_view[1]#offer_item_shopping_list_button");
            Assert.Contains("[toast] Added to the list", screen);
            Assert.Contains("<Remove from shopping list>", screen);

            OpenTheLists(app);
            Assert.Contains("#basket_details_item_product_text_view \"Cappuccino for less\"", app.Do("tap #baskets_recycler_view[0]"));

            // The offers from the side menu take the list's place; back shows the lists alone.
            app.Do("drawer");
            app.Do("tap Offers");
            var lists = app.Do("back");
            Assert.Contains("#baskets_recycler_view list (1 items)", lists);
            Assert.DoesNotContain("#offers_recycler_view", lists);
        }
    }
}
