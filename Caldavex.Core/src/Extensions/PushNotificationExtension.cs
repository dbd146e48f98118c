/*
 * Turns push notification payloads into navigation. Navigate reads the navigation target and type
 * from the payload's additionalInfo. If a target is present it issues a deep-link hint; otherwise
 * it issues a push-notification hint carrying the id from "ref". Hints go through the navigation
 * service resolved from the MvvmCross container.
 */
using MvvmCross;
using MvvmCross.Navigation;
using Newtonsoft.Json.Linq;

using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Navigation.DeepLinks;

namespace Caldavex.Core.Extensions
{
    public static class PushNotificationExtension
    {
        private const string _navigationTarget = "navigationTarget";
        private const string _navigationType = "navigationType";

        public static void Navigate(this IPushNotification pushNotification, JObject values)
        {
            var navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
            var navigationDate = GetNavigationDate(pushNotification, values);
            if (navigationDate.HasNavigationTarget)
                navigationService.ChangePresentation(new DeepNavigationHint(navigationDate, null, null));
            else
                navigationService.ChangePresentation(new PushNotificationHint(GetNotificationId(pushNotification, values)));
        }

        public static void Navigate(this IPushNotification pushNotification, int notificationId)
        {
            var navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
            navigationService.ChangePresentation(new PushNotificationHint(notificationId));
        }

        public static int GetNotificationId(this IPushNotification pushNotification, JObject values)
        {
            var id = 0;
            // A missing "ref" leaves the id at 0; a present value that is not an integer throws
            // during conversion.
            if (values?.SelectToken("ref") != null)
                id = values.SelectToken("ref").ToObject<int>();
            return id;
        }
        
        public static NavigationModel GetNavigationDate(this IPushNotification pushNotification, JObject values)
        {
            var navigationModel = new NavigationModel(GetAdditionalInfo(values, _navigationTarget));
            navigationModel.SetNavigationType(GetAdditionalInfo(values, _navigationType));
            
            return navigationModel;
        }

        private static string GetAdditionalInfo(JObject values, string key)
        {
            var result = string.Empty;
            
            // Looks under data.additionalInfo first, then under a top-level additionalInfo, so
            // both wrapped and unwrapped payloads work. For example,
            // {"additionalInfo":{"navigationTarget":"x"}} yields "x", and a key missing from both
            // places gives an empty string.
            if (values?.SelectToken($"data.additionalInfo.{key}") != null)
                result = values.SelectToken($"data.additionalInfo.{key}").ToObject<string>();
            else if (values?.SelectToken($"additionalInfo.{key}") != null)
                result = values.SelectToken($"additionalInfo.{key}").ToObject<string>();
            return result;
        }
    }
}
