/*
 * Keeps the Firebase push registration token in private shared preferences and hands it to a push
 * listener. A lazily created singleton installs a CrossPushNotificationListener on construction.
 * Setting Token writes the preference and subscribes to the fixed topic list, and Register passes
 * a stored non-empty token to the listener for the Android platform. Unregister notifies the
 * listener only while the listener-started flag is set, reports a thrown error back to the same
 * listener, and then clears the flag. Preferences are read through the top activity's application
 * context when MvvmCross can resolve one, and through the Android application context otherwise.
 */
using Android.Content;
using Firebase.Messaging;
using Caldavex.Core.Listeners;
using Caldavex.Core.Listeners.Interfaces;
using Caldavex.Core.Providers;
using Caldavex.PublicApi.SDK;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Droid.PushNotifications.Implements
{
    public class DroidPushNotification : Providers.Interfaces.IPushNotification
    {
        private const string FCMPreferencesKey = "GCMPreferences";
        private const string Tag = "PushNotification";
        private static volatile Providers.Interfaces.IPushNotification _current;
        private bool _isStartListener;
        private ILogger _logger;

        /// <summary>
        /// Every token write subscribes to each of these topics.
        /// </summary>
        private static readonly string[] Topics = new string[] {
            "global"
        };

        private DroidPushNotification()
            => Initialize<CrossPushNotificationListener>();

        /// <summary>
        /// Created on first access; the private constructor installs the default listener.
        /// </summary>
        public static Providers.Interfaces.IPushNotification Current => _current ?? (_current = new DroidPushNotification());
        public static int IconResource { get; set; }

        public static global::Android.Net.Uri SoundUri { get; set; }

        private ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(nameof(DroidPushNotification)));


        private static Context CurrentContext
        {
            get
            {
                // Falls back to the application context when no top-activity tracker is registered
                // or when the tracker has no current activity.
                if (!Mvx.IoCProvider.TryResolve(out IMvxAndroidCurrentTopActivity currentTopActivity))
                {
                    return global::Android.App.Application.Context;
                }

                return currentTopActivity.Activity?.ApplicationContext ?? global::Android.App.Application.Context;
            }
        }

        public IPushNotificationListener Listener { get; private set; }

        /// <summary>
        /// Registration token for push notification service
        /// </summary>
        /// <value>The token.</value>
        public string Token
        {
            get => GetToken();
            set => SetToken(value);
        }

        /// <summary>
        /// Replaces any existing listener with a fresh instance of T.
        /// </summary>
        public void Initialize<T>() where T : IPushNotificationListener, new() => Listener = new T();

        public async Task Register()
        {
            Logger.LogTrace($"{nameof(DroidPushNotification)} - {nameof(Register)} -  Попытка регистрации PushToken({Token})");

            // With no stored token, nothing reaches the listener.
            if (string.IsNullOrEmpty(Token))
            {
                Logger.LogTrace($"{nameof(DroidPushNotification)} - {nameof(Register)} -  Токен пуст");
                return;
            }
            Listener.OnRegistered(Token, PlatformType.Android);
        }

        /// <summary>
        /// Unregister from push notifications
        /// </summary>
        public async Task Unregister()
        {
            if (!_isStartListener)
            {
                Logger.LogTrace($"{nameof(DroidPushNotification)} - {nameof(Register)} -  Пуш провайдеры не были запущены");
                return;
            }
            Logger.LogTrace($"{nameof(DroidPushNotification)} - {nameof(Unregister)} -  Unregistering push notifications");
            try
            {
                // An exception from the listener is logged and forwarded to its OnErrorReceived;
                // the flag is cleared in either case.
                Listener?.OnUnregistered(PlatformType.Android);
            }
            catch (Exception ex)
            {
                Logger.LogTrace($"PushNotification - Error : {ex.Message}");
                Listener?.OnErrorReceived(
                    $"PushNotification - {nameof(Unregister)} - {ex.Message}",
                    PlatformType.Android);
            }
            _isStartListener = false;
            await Task.FromResult(_isStartListener);
        }

        protected virtual void SetToken(string value)
        {
            // Commit writes synchronously, so a GetToken call right after it sees the new value;
            // the topics are then subscribed again.
            var preferences = GetFCMPreferences(CurrentContext).Edit();
            preferences.PutString("token", value);
            preferences.Commit();
            SubscribeTopics();
        }

        protected virtual string GetToken()
        {
            ISharedPreferences prefs = GetFCMPreferences(CurrentContext);
            // A missing or empty stored token both come back as an empty string, so the result is
            // never null.
            var token = prefs.GetString("token", string.Empty);

            if (string.IsNullOrEmpty(token))
            {
                Logger.LogTrace($"CrossPushNotification - Registration not found.");
                return string.Empty;
            }
            return token;
        }

        internal static ISharedPreferences GetFCMPreferences(Context context)
            => context.GetSharedPreferences(FCMPreferencesKey, FileCreationMode.Private);

        /// <summary>
        /// Returns true only when the string parses as a JSON object. A JsonReaderException gives
        /// false, and other exception types are not caught here.
        /// </summary>
        internal static bool ValidateJson(string s)
        {
            try
            {
                JObject.Parse(s);
                return true;
            }
            catch (global::Newtonsoft.Json.JsonReaderException)
            {
                return false;
            }
        }

        private static void SubscribeTopics()
        {
            var fcm = FirebaseMessaging.Instance;
            foreach(var topic in Topics)
            {
                fcm.SubscribeToTopic(topic);
            }
        }
    }
}
