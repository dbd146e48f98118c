using Android.App;
using Android.Content.PM;
using Android.OS;
using Caldavex.Core.Droid.PushNotifications.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lormenix.Droid.Views
{
    /// <summary>
    /// The launcher: the splash, and the way in of a tapped push notification, whose data come as the intent's extras.
    /// The tap is reported at once; the app opens where the push says when the splash has given way to the main screen.
    /// </summary>
    [Activity(MainLauncher = true, Theme = "@style/AppTheme.Primary.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleTask)]
    public class MainSplashActivity : SplashscreenActivity
    {
        private const string PushNotificationKey = "pushNotificationKey";

        private JObject _push;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var extras = Intent?.Extras;
            if (extras == null || !extras.GetBoolean(PushNotificationKey))
                return;

            // As the messaging service reads them: a value that is a JSON object stays one.
            _push = new JObject();
            foreach (var key in extras.KeySet())
                if (key != PushNotificationKey)
                    _push[key] = Value(extras.GetString(key));
            DroidPushNotification.Current.Listener?.OnTapReceived(_push, PlatformType.Android);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_push != null)
                DroidPushNotification.Current.Navigate(_push);
        }

        private static JToken Value(string value)
        {
            try
            {
                return value != null && value.TrimStart().StartsWith("{") ? JObject.Parse(value) : (JToken)value;
            }
            catch (JsonReaderException)
            {
                return value;
            }
        }
    }
}
