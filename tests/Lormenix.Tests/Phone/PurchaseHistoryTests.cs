using System;
using System.Linq;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class PurchaseHistoryTests
    {
        // The seeded user's history, moved to end five days ago (within the screen's default range of a year).
        private static PhoneApp SignedInWithRecentHistory()
        {
            var app = PhoneApp.SignedIn();
            var history = app.Server.Users.Single(u => u.Phone == "79990000001").History;
            var shift = DateTimeOffset.Now.AddDays(-5) - history.Max(h => h.DateTime.Value);
            history.ForEach(h => h.DateTime += shift);
            app.Do("drawer");
            app.Do("tap Purchase history");
            app.Do("wait Coffee Corner Kitay-Gorod");
            return app;
        }

        [Fact]
        public void History_ListsThePurchases_ExpandsAReceipt_AndTotalsThePoints()
        {
            using var app = SignedInWithRecentHistory();
            var screen = app.Do("wait \"1620 points\"");
            Assert.Contains("#purchase_history_recycler_view list (3 items)", screen);
            Assert.Contains("\"Birthday bonus\"", screen);

            var receipt = app.Do("tap #purchase_history_recycler_view[1] Receipt");
            Assert.Contains("\"1. Cappuccino 300 ml - 2 pcs\"", receipt);
            Assert.Contains("\"380 points\"", receipt);
            Assert.Contains("\"1. Tomatoes - 2 kg\"", app.Do("tap #purchase_history_recycler_view[2] Receipt"));
            var totals = app.Do("tap #purchase_history_bonuses_card_view");
            Assert.Contains("\"424\"", totals);
            Assert.Contains("\"100\"", totals);
        }

        [Fact]
        public void DateFilter_KeepsFromBeforeToAndToBeforeToday_IgnoresACancel_AndResets()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap Purchase history");
            app.Do("tap #purchase_history_date_from");
            app.Do("pick 2025-02-01");
            app.Do("wait #purchase_history_recycler_view list (3 items)");
            // The cashback period that began before the range is shown from the range's start.
            app.Do("wait From 01.04.2025 to 30.06.2025");
            Assert.Contains("\"From 01.02.2025 to 31.03.2025\"", app.Do("tap #purchase_history_accruals_card_view"));

            app.Do("tap #purchase_history_date_to");
            Assert.Contains("refuses", app.Refused("pick " + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")));
            Assert.Contains("refuses", app.Refused("pick 2024-12-31"));
            app.Do("pick 2025-04-01");
            var screen = app.Do("wait #purchase_history_recycler_view list (1 items)");
            Assert.Contains("\"Green Grocer on Tverskaya, Tverskaya St 10\"", screen);

            app.Do("tap #purchase_history_date_from");
            Assert.Contains("refuses", app.Refused("pick 2025-04-02"));
            Assert.Contains("<from 01.02.2025>", app.Do("dialog Cancel"));

            screen = app.Do("tap Reset");
            Assert.Contains($"<from {DateTime.Today.AddMonths(-12):dd.MM.yyyy}>", screen);
            Assert.Contains($"<to {DateTime.Today:dd.MM.yyyy}>", screen);
        }

        [Fact]
        public void APurchasesStore_OpensOnTheMap()
        {
            using var app = SignedInWithRecentHistory();
            app.Do("tap On the map");
            var screen = app.Do("wait #title \"Coffee Corner Kitay-Gorod\"");
            Assert.Contains("#merchants_map map: (55.7575,37.6353)" + Environment.NewLine, screen);

            app.Do("back");
            app.Do("wait #purchase_history_recycler_view list (3 items)");
        }
    }
}
