using System.Collections.Generic;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class StoresTests
    {
        private static PhoneApp OnTheStores()
        {
            var app = PhoneApp.Guest();
            app.Do("drawer");
            app.Do("tap Stores");
            app.Do("wait Green Grocer on Tverskaya");
            return app;
        }

        [Fact]
        public void Stores_ShowTheirMarkersAndList_AndATextSearchNarrowsBoth()
        {
            using var app = OnTheStores();
            Assert.Contains("#merchants_map map: (59.9358,30.3259) (55.7575,37.6353) (55.7496,37.5913) (55.7652,37.605)", app.Screen);
            Assert.Contains("\"Green Grocer on Arbat, Moscow, Arbat St 25\"", app.Screen);

            var screen = app.Do("type #searchTextField coffee");
            Assert.Contains("#merchants_map map: (55.7575,37.6353)\n", screen.Replace("\r", ""));
            Assert.Contains("#merchants_list_recycler list (2 items)", screen);
            Assert.Contains("\"Coffee Corner Kitay-Gorod, Moscow, Maroseyka St 2\"", screen);

            Assert.Contains("\"Nothing found\"", app.Do("type #searchTextField coffee books"));
        }

        [Fact]
        public void SearchScopes_OfferTheCitiesAndBrands_AndAPickedOneNarrowsTheStores()
        {
            using var app = OnTheStores();
            app.Do("tap #searchTextField");
            Assert.Contains("\"Saint Petersburg\"", app.Do("tap Cities"));
            var screen = app.Do("tap Saint Petersburg");
            Assert.Contains("#searchTextField [Saint Petersburg]", screen);
            Assert.Contains("#merchants_list_recycler list (2 items)", screen);
            Assert.Contains("\"Book Nook Nevsky, Saint Petersburg, Nevsky Ave 28\"", screen);

            app.Do("tap Cancel");
            app.Do("tap #searchTextField");
            app.Do("tap Brands");
            screen = app.Do("tap Green Grocer");
            Assert.Contains("#merchants_list_recycler list (3 items)", screen);
            Assert.DoesNotContain("Coffee Corner", screen);
        }

        [Fact]
        public void OpenNow_LeavesOnlyTheStoresOpenAtThisHour()
        {
            using var app = PhoneApp.Guest();
            var everyDay = new List<OpeningHours> { new OpeningHours { From = "00:00", To = "00:00" } };
            foreach (var merchant in app.Server.Merchants)
                merchant.ScheduleModel = merchant.Title == "Book Nook Nevsky"
                    ? new ScheduleModel { Mon = everyDay, Tue = everyDay, Wed = everyDay, Thu = everyDay, Fri = everyDay, Sat = everyDay, Sun = everyDay }
                    : null;
            app.Do("drawer");
            app.Do("tap Stores");
            Assert.Contains("#merchants_list_recycler list (7 items)", app.Do("wait Green Grocer on Tverskaya"));

            var screen = app.Do("tap Open now");
            Assert.Contains("#merchants_list_recycler list (2 items)", screen);
            Assert.Contains("\"Book Nook Nevsky, Saint Petersburg, Nevsky Ave 28\"", screen);
        }

        [Fact]
        public void AStoresMarker_ShowsItsDetailsAndOffers_AndAnOfferOpensItsDetails()
        {
            using var app = OnTheStores();
            var screen = app.Do("marker 55.7652,37.605");
            Assert.Contains("#title \"Green Grocer on Tverskaya\"", screen);
            Assert.Contains("\"Mon-Fri: 08:00 - 22:00; Sat-Sun: 09:00 - 21:00\"", screen);
            Assert.Contains("#descriptionLabel \"Fresh produce and a bakery\"", screen);
            Assert.Contains("#closeButton <image>", screen);
            // Only the store's active offers: not its offer that ended in 2023.
            Assert.DoesNotContain("New Year bakery", app.Do("wait #offersCollectionView list (1 items)"));

            app.Do("tap #offersCollectionView[0]");
            screen = app.Do("wait #offer_details_title");
            Assert.Contains("#offer_details_title \"Double points on vegetables\"", screen);
            Assert.DoesNotContain("[loading]", screen);
        }

        [Fact]
        public void CallingAStore_AndItsRoute_StartThePhonesApps()
        {
            using var app = PhoneApp.Guest();
            var schedule = app.Server.Merchants.Find(m => m.Title == "Green Grocer on Tverskaya").ScheduleModel;
            schedule.Sat = null;
            schedule.Sun = schedule.Mon;
            app.Do("drawer");
            app.Do("tap Stores");
            app.Do("wait Green Grocer on Tverskaya");
            // A closed Saturday ends the weekdays' group even when Sunday keeps their hours.
            Assert.Contains("\"Mon-Fri: 08:00 - 22:00; Sun: 08:00 - 22:00\"", app.Do("marker 55.7652,37.605"));
            Assert.Contains("[started] android.intent.action.DIAL tel:+7 495 000-00-01", app.Do("tap +7 495 000-00-01"));
            Assert.Contains("[started] android.intent.action.VIEW http://maps.google.com/maps?daddr=55.7652,37.605", app.Do("tap Route"));
        }
    }
}
