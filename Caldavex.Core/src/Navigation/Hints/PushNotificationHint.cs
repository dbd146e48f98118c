using Caldavex.Core.Navigation.NavigationScheme;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation.Hints
{
    // Opens the notification a push message refers to.
    public class PushNotificationHint : MvxPresentationHint
    {
        public const string NotificationViewModelKey = "NotificationDetailsViewModel";

        public PushNotificationHint(int notificationId)
        {
            NotificationId = notificationId;
        }

        public int NotificationId { get; }

        public string GetNavigationScheme() =>
            ViewModelBuilder.For(NotificationViewModelKey).With("id", NotificationId.ToString()).BuildAsString();
    }
}
