using System;
using System.Linq;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class OffersTests
    {
        private const string Tomatoes = "#goods_item_check [x] Tomatoes, 1 kg";

        // The guest's home pages the offers five at a time; pulling it down starts again from the first page.
        [Fact]
        public void Guest_ScrollsTheOffersToTheNextPage_AndRefreshesThem()
        {
            using var app = PhoneApp.Guest();
            Assert.Contains("#offers_recycler_view list (5 items)", app.Screen);

            app.Do("scroll #offers_recycler_view");
            Assert.Contains("#offers_recycler_view list (6 items)", app.Do("wait Birthday week"));

            app.Do("refresh #offers_recycler_view");
            Assert.DoesNotContain("Birthday week", app.Do("wait #offers_recycler_view list (5 items)"));
        }

        // An offer's description, dates, instructions and rules; a rule's "More" opens its reward. The app hides brands.
        [Fact]
        public void OfferDetails_ShowTheOffer_AndMoreOpensTheReward()
        {
            using var app = PhoneApp.Guest();
            var details = app.Do("tap #offers_recycler_view[0]");
            Assert.Contains("#offer_details_description \"Get twice the points for vegetables. See the terms in the shop.\"", details);
            Assert.Contains("#offer_details_instruction_text \"Show your card at the till.\"", details);
            Assert.Contains("#offer_detail_item_title \"All vegetables\"", details);
            Assert.DoesNotContain("Green Grocer", details);

            var reward = app.Do("tap #offer_details_recycler_view[0]#offer_detail_item_more_button");
            Assert.Contains("== MainActivity: Reward", reward);
            Assert.Contains("#rewardText \"x2\"", reward);
        }

        // The offers' stores open on the map from the list; an offer with stores opens the stores screen, one
        // without stores offers no map.
        [Fact]
        public void OfferDetails_StoresOnTheMap_OpenTheStoresOnlyWhereTheOfferHasStores()
        {
            using var app = PhoneApp.Guest();
            Assert.Contains("#merchants_map", app.Do("tap Stores on the map"));
            app.Do("back");

            app.Do("tap #offers_recycler_view[2]");
            Assert.Contains("#offer_details_title \"Weekend bonus\"", app.Screen);
            Assert.DoesNotContain("stores", app.Screen);
            Assert.DoesNotContain("Stores on the map", app.Screen);

            app.Do("back");
            Assert.Contains("#offer_details_merchants \"2 stores\"", app.Do("tap #offers_recycler_view[0]"));
            var stores = app.Do("tap #offer_details_map_button");
            Assert.Contains("#merchants_map", stores);
            Assert.Contains("#offer_label \"Double points on vegetables\"", stores);
        }

        // The side menu's personal offers, an offer's stores count, its stores on the map and its full description. The
        // app's settings (Offers.yaml, OffersCardEnable: false) keep the card's code off the offers.
        [Fact]
        public void PersonalOffers_ShowTheUsersOffer_WithItsFullDescription()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            Assert.Contains("#offer_item_title \"Your favourite goods\"", app.Do("tap Personal offers"));
            Assert.DoesNotContain("#offers_show_code_button", app.Screen);
            Assert.Contains("#personal_offer_details_merchants \"In 2 stores\"", app.Do("tap #offers_recycler_view[0]"));
            app.Do("tap #personal_offer_details_map_button");
            Assert.Contains("\"Green Grocer on Tverskaya, Moscow, Tverskaya St 10\"", app.Do("wait #offer_label \"Your favourite goods\""));
            app.Do("back");
            Assert.Contains("#detail_description_text \"Choose two goods and get 15% off them. See the terms in the shop.\"",
                app.Do("tap #personal_offer_details_description_button"));
        }

        // Personal offers and goods are the signed-in user's: a guest's side menu has neither.
        [Fact]
        public void Guest_SideMenu_HasNoPersonalOffersNorGoods()
        {
            using var app = PhoneApp.Guest();
            var menu = app.Do("drawer");
            Assert.Contains("- Offers", menu);
            Assert.DoesNotContain("Personal offers", menu);
            Assert.DoesNotContain("Choose your goods", menu);
        }

        // The goods offer the user has chosen from opens the chosen goods; its menu shows the terms.
        [Fact]
        public void PersonalGoods_OpenTheChosenGoods_AndTheirTerms()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            Assert.Contains("#personal_goods_item_title \"Your favourite goods\"", app.Do("tap Choose your goods"));
            var chosen = app.Do("tap #personal_goods_recycler_view[0]");
            Assert.Contains("#finish_products_recycler_view list (1 items)", chosen);
            Assert.Contains(Tomatoes, chosen);

            app.Do("menu [0]");
            var terms = app.Do("dialog Terms of the offer");
            Assert.Contains("#accept_personal_offers_header \"Terms of the offer\"", terms);
            Assert.Contains("Choose two goods and get 15% off them.", terms);
        }

        // More goods chosen and confirmed are saved beside the ones chosen before, and shown, with the chosen goods' menu.
        [Fact]
        public void ChooseProducts_ConfirmedChoice_IsSavedAndShown()
        {
            using var app = PhoneApp.SignedIn();
            OpenChooseMore(app);
            Assert.Contains(Tomatoes, app.Screen);
            app.Do("tap #choose_products_recycler_view[1]");
            Assert.Contains("#selected_products_recycler_view list (2 items)", app.Do("tap #choose_products_next_button"));
            Assert.Contains("Confirm your choice?", app.Do("tap #selected_products_next_button"));

            Assert.Contains("#finish_products_recycler_view list (2 items)", app.Do("dialog Confirm"));
            Assert.Equal(new[] { 9001, 9002 }, User(app).PersonalGoods[501]);
            Assert.Contains("<Terms of the offer>", app.Do("menu [0]"));
        }

        // From nothing chosen: the terms lead to the goods; Next needs a checked item; no more than the
        // offer's count can be checked; declining the confirmation saves nothing.
        [Fact]
        public void ChooseProducts_NeedOneChecked_AtMostTheOffersCount_AndAConfirmation()
        {
            using var app = PhoneApp.SignedIn();
            User(app).PersonalGoods.Clear();
            app.Do("drawer");
            app.Do("tap Choose your goods");
            Assert.Contains("#accept_personal_offers_header", app.Do("tap #personal_goods_recycler_view[0]"));
            app.Do("tap #accept_personal_offers_next_button");
            Assert.DoesNotContain("#selected_products", app.Do("tap #choose_products_next_button"));

            app.Do("tap #choose_products_recycler_view[0]");
            app.Do("tap #choose_products_recycler_view[1]");
            Assert.Contains("#goods_item_check [ ] Rye bread", app.Do("tap #choose_products_recycler_view[2]"));
            app.Do("tap #choose_products_recycler_view[0]");
            app.Do("tap #choose_products_next_button");
            Assert.Contains("You can still choose 1 item. Confirm your choice?", app.Do("tap #selected_products_next_button"));
            app.Do("dialog Choose more");
            Assert.Empty(User(app).PersonalGoods);
        }

        // A choice confirmed after the offer's fill dates have ended shows the back end's refusal and saves nothing.
        [Fact]
        public void ChooseProducts_ConfirmedAfterTheFillDates_ShowTheRefusal()
        {
            using var app = PhoneApp.SignedIn();
            OpenChooseMore(app);
            app.Do("tap #choose_products_recycler_view[1]");
            app.Do("tap #choose_products_next_button");
            app.Do("tap #selected_products_next_button");
            Fill(app).EndFillDate = DateTimeOffset.Now.AddDays(-1);
            Assert.Contains("Goods can no longer be chosen for this offer", app.Do("dialog Confirm"));
            Assert.Equal(new[] { 9001 }, User(app).PersonalGoods[501]);
        }

        // Past the offer's fill dates the goods can't be checked: the app says when they could be.
        [Fact]
        public void ChooseProducts_PastTheFillDates_SayWhenGoodsCanBeChosen()
        {
            using var app = PhoneApp.SignedIn();
            Fill(app).EndFillDate = DateTimeOffset.Now.AddDays(-1);
            OpenChooseMore(app);
            var refused = app.Do("tap #choose_products_recycler_view[1]");
            Assert.Contains("Goods can be chosen from 01 January 2024 to", refused);
            Assert.Contains("#goods_item_check [ ] Cucumbers, 1 kg", refused);
        }

        // From the side menu to the goods chooser of the offer the user has chosen from before.
        private static void OpenChooseMore(PhoneApp app)
        {
            app.Do("drawer");
            app.Do("tap Choose your goods");
            app.Do("tap #personal_goods_recycler_view[0]");
            app.Do("menu [0]");
            app.Do("dialog Choose more goods");
        }

        private static Caldavex.PublicApi.SDK.PersonalOfferAttributeModel Fill(PhoneApp app) =>
            ((Caldavex.PublicApi.SDK.PersonalOfferModel)app.Server.Offers.Single(o => o.Offer.Id == 5).Offer).Attribute;

        private static StubServer.User User(PhoneApp app) => app.Server.Users.Single(u => u.Login == "79990000001");
    }
}
