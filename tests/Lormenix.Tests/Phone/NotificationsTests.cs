using System.Linq;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class NotificationsTests
    {
        private const string Member = "79990000001";

        // The list marks the unread one; the side menu counts it.
        [Fact]
        public void Notifications_ListMarksTheUnread_AndTheMenuCountsIt()
        {
            using var app = PhoneApp.SignedIn();
            Assert.Contains("- Notifications (1)", app.Do("drawer"));

            app.Do("tap Notifications");
            var list = app.Do("wait Welcome!");
            Assert.Contains("list (2 items)", list);
            Assert.Contains("\"Double points\"", list);
            Assert.Contains("\"Welcome!\"", list);
            Assert.Single(list.Split('\n'), l => l.Contains("\"New\""));
        }

        // Opening a notification reads it; deleting it takes it off the list and the back end.
        [Fact]
        public void NotificationDetails_OpeningReadsIt_DeleteRemovesIt()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap Notifications");
            var details = app.Do("tap Double points");
            Assert.Contains("== MainActivity: Double points", details);
            Assert.Contains("\"Double points on vegetables at Green Grocer this week.\"", details);
            Assert.True(Notification(app, "Double points").IsReaded == true);

            Assert.DoesNotContain("\"New\"", app.Do("back"));
            Assert.Contains("- Notifications\n", app.Do("drawer").Replace("\r", ""));

            app.Do("tap Notifications");
            app.Do("tap Welcome!");
            var list = app.Do("tap Delete");
            Assert.Contains("list (1 items)", list);
            Assert.DoesNotContain("Welcome!", list);
            Assert.Null(Notification(app, "Welcome!"));
        }

        // C9: a push shows a notification and counts; its tap opens the notification it refers to, now read.
        [Fact]
        public void Push_ShowsANotification_AndItsTapOpensTheNotification()
        {
            using var app = PhoneApp.SignedIn();
            var id = Notification(app, "Double points").Id;
            Assert.Contains("[notification] Hurry up: Soon", app.Do($"push title=\"Hurry up\" message=Soon ref={id}"));
            Assert.Contains("- Notifications (2)", app.Do("drawer"));

            app.Do("notification");
            var opened = app.Do("wait Double points on vegetables");
            Assert.Contains("== MainActivity: Double points", opened);
            Assert.DoesNotContain("[notification]", opened);
            Assert.True(Notification(app, "Double points").IsReaded == true);
        }

        // C9: a push may name the screen to open; one that refers to no notification opens its screen with the error.
        [Fact]
        public void Push_OpensTheScreenItNames_OrShowsThatItsNotificationIsGone()
        {
            using var app = PhoneApp.SignedIn();
            app.Do("push title=News message=Read_them additionalInfo={\"navigationTarget\":\"NotificationsViewModel\"}");
            app.Do("notification");
            var list = app.Do("wait Welcome!");
            Assert.Contains("== MainActivity: Notifications", list);
            Assert.Contains("list (2 items)", list);

            app.Do("push title=Old message=Gone ref=999999");
            app.Do("notification");
            Assert.Contains("[alert] Error: Notification not found", app.Do("wait Notification not found"));
        }

        private static NotificationViewModel Notification(PhoneApp app, string title) =>
            app.Server.Users.Single(u => u.Phone == Member).Notifications.SingleOrDefault(n => n.Title == title);
    }
}
