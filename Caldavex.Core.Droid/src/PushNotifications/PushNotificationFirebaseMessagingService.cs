/*
 * Turns incoming Firebase data messages into Android notifications and passes tokens and payloads
 * to the shared DroidPushNotification listener. OnNewToken stores the token and reports it.
 * OnMessageReceived copies the data map into a JSON payload, a Bundle and a dictionary, makes sure
 * MvvmCross is set up and notifies the listener. It then picks a title, body, id and tag, and
 * calls CreateNotification unless the message is marked silent. CreateNotification fills in the
 * shared sound and icon defaults, builds a launch PendingIntent and posts the notification,
 * leaving its look to the overridable BuildNotification. Exceptions after the listener call are
 * swallowed, so a bad payload shows no notification instead of crashing the service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;
using Caldavex.Core.Droid.PushNotifications.Implements;
using Caldavex.PublicApi.SDK;
using MvvmCross.Platforms.Android.Core;
using Newtonsoft.Json.Linq;
using Square.Picasso;

namespace Caldavex.Core.Droid.PushNotifications
{
    /// <summary>
    /// Service for the notification.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class PushNotificationFirebaseMessagingService : FirebaseMessagingService
    {
        // Channel id handed to the NotificationCompat builder.
        private const string ChannelId = "CaldavexNotification";
        // Name of the color resource that GetPrimaryColor reads as the notification accent.
        private const string ColorPrimary = "colorPrimary";
        // Drawable name that GetSmallIcon looks up on API 21 and later; if the app has no drawable
        // with this name, the shared icon resource is used.
        private const string LollipopNotificationLogo = "ic_notification_logo";

        /// <summary>
        /// Returns is lollipop or not
        /// </summary>
        private static bool IsLollipop => (int)Build.VERSION.SdkInt >= 21;

        /// <summary>
        /// Raises the token refresh event.
        /// </summary>
        public override void OnNewToken(string token)
        {
            // The token is stored before the listener runs, so the stored token is already current
            // inside OnRegistered; with no listener it is still kept.
            DroidPushNotification.Current.Token = token;

            DroidPushNotification.Current.Listener?.OnRegistered(token, PlatformType.Android);
        }

        /// <summary>
        /// Raises the message event.
        /// </summary>
        /// <param name="message">Message.</param>
        public override void OnMessageReceived(RemoteMessage message)
        {
            // Only the data map is read; the message's notification part is not used here.
            var data = message.Data;

            if (data == null)
                return;

            // The same entries are kept three ways: parameters for the lookups below, jPayload for
            // the listener with JSON strings expanded, and extras for the launch intent.
            var parameters = new Dictionary<string, object>();
            var jPayload = new JObject();

            var extras = new Bundle();
            foreach (var key in data.Keys)
            {
                var value = data[key];

                // Values that ValidateJson accepts become nested objects, so "data" holding
                // {"alert":"Hi"} reaches the listener as an object; all other values are added as
                // plain strings. This runs before the try block, so an exception here leaves the
                // method.
                if (DroidPushNotification.ValidateJson(value))
                {
                    jPayload.Add(key, JObject.Parse(value));
                }
                else
                {
                    jPayload.Add(key, value);
                }

                parameters.Add(key, data[key]);
                extras.PutString(key, data[key]);
            }

            var context = global::Android.App.Application.Context;

            // Runs MvvmCross setup before the listener is called, because the service can start
            // when no activity has set up the app.
            MvxAndroidSetupSingleton
                .EnsureSingletonAvailable(context)
                .EnsureInitialized();

            // The listener gets every payload, including silent ones, before any notification is
            // posted.
            DroidPushNotification.Current.Listener?.OnMessageReceived(jPayload, PlatformType.Android);

            try
            {
                // Defaults: id 0, the app's label as title, and an empty body and tag.
                var notifyId = 0;
                var title = context.ApplicationInfo.LoadLabel(context.PackageManager);
                var message1 = "";
                var tag = "";

                // Body precedence is alert, then message, then subtitle, then text; only the first
                // key present is used.
                if (parameters.ContainsKey("alert"))
                {
                    message1 = parameters["alert"].ToString();
                }
                else if (parameters.ContainsKey("message"))
                {
                    message1 = parameters["message"].ToString();
                }
                else if (parameters.ContainsKey("subtitle"))
                {
                    message1 = parameters["subtitle"].ToString();
                }
                else if (parameters.ContainsKey("text"))
                {
                    message1 = parameters["text"].ToString();
                }

                // A "title" becomes the heading only when a body was found; otherwise its text
                // becomes the body and the app label stays as heading. Example: {"title":"Sale"}
                // alone shows the app label over "Sale", while {"title":"Sale","alert":"20% off"}
                // shows "Sale" over "20% off".
                if (parameters.ContainsKey("title"))
                {
                    if (!string.IsNullOrEmpty(message1))
                    {
                        title = parameters["title"].ToString();
                    }
                    else
                    {
                        message1 = parameters["title"].ToString();
                    }
                }

                // With no body at the top level, a nested "data" object is searched with the same
                // precedence and the same title rule.
                if (string.IsNullOrEmpty(message1))
                {
                    var data1 = jPayload["data"];

                    if (data1 != null)
                    {
                        if (data1["alert"] != null)
                        {
                            message1 = data1["alert"].ToString();
                        }
                        else if (data1["message"] != null)
                        {
                            message1 = data1["message"].ToString();
                        }
                        else if (data1["subtitle"] != null)
                        {
                            message1 = data1["subtitle"].ToString();
                        }
                        else if (data1["text"] != null)
                        {
                            message1 = data1["text"].ToString();
                        }

                        if (data1["title"] != null)
                        {
                            if (!string.IsNullOrEmpty(message1))
                            {
                                title = data1["title"].ToString();
                            }
                            else
                            {
                                message1 = data1["title"].ToString();
                            }
                        }
                    }
                }

                // A non-numeric id makes Convert.ToInt32 throw, which is ignored and leaves the id
                // at 0; "42" gives 42.
                if (parameters.ContainsKey("id"))
                {
                    var msgId = parameters["id"].ToString();

                    try
                    {
                        notifyId = Convert.ToInt32(msgId);
                    }
                    catch (Exception) { }
                }

                if (parameters.ContainsKey("tag"))
                {
                    tag = parameters["tag"].ToString();
                }

                // If "silent" is absent or "false", a notification is posted, and "true"
                // suppresses it. A value that bool.Parse cannot read throws and is swallowed
                // below, so nothing is shown.
                if (!parameters.ContainsKey("silent") || !bool.Parse(parameters["silent"].ToString()))
                {
                    // "ref" overrides "id" when present. int.TryParse writes 0 when it fails, so
                    // id "42" with ref "abc" posts with id 0.
                    if (parameters.ContainsKey("ref"))
                    {
                        int.TryParse(parameters["ref"].ToString(), out notifyId);
                    }

                    CreateNotification(title, message1, notifyId, tag, extras, parameters);
                }
            }
            catch (Java.Lang.Exception)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        private void CreateNotification(string title, string message, int notifyId, string tag, Bundle extras, IDictionary<string, object> parameters)
        {
            var context = global::Android.App.Application.Context;

            // Sound and icon defaults live in static fields of DroidPushNotification; they are
            // filled once and reused by later notifications.
            if (DroidPushNotification.SoundUri == null)
            {
                DroidPushNotification.SoundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            }

            try
            {
                // An icon of 0, or an id the resources cannot resolve, falls back to the app's
                // icon; GetResourceName throws NotFoundException for unknown ids, which is handled
                // below.
                if (DroidPushNotification.IconResource == 0)
                {
                    DroidPushNotification.IconResource = context.ApplicationInfo.Icon;
                }
                else if (context.Resources.GetResourceName(DroidPushNotification.IconResource) == null)
                {
                    DroidPushNotification.IconResource = context.ApplicationInfo.Icon;
                }
            }
            catch (Resources.NotFoundException)
            {
                DroidPushNotification.IconResource = context.ApplicationInfo.Icon;
            }

            // Launch intent for this app's own package, so a tap opens its launcher activity.
            var resultIntent = GetIntentToPush(context);

            if (extras != null)
            {
                // Every data entry travels as a string extra, and pushNotificationKey marks the
                // launch as coming from a notification.
                resultIntent.PutExtras(extras);
            }

            resultIntent.PutExtra("pushNotificationKey", true);

            // The millisecond timestamp used as the action makes each intent distinct under
            // Android's intent matching, which ignores extras. With request code 0, an unchanged
            // intent would match an earlier PendingIntent and could carry that intent's old
            // extras.
            var launchUniqueId = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            resultIntent.SetAction(launchUniqueId.ToString());

            // ClearTop brings an existing instance of the launch activity forward by closing the
            // activities above it.
            resultIntent.AddFlags(ActivityFlags.ClearTop);
            // OneShot lets the intent fire once, and Immutable stops the extras from being altered
            // after creation.
            var resultPendingIntent = PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);

            var builder = BuildNotification(
                context,
                resultPendingIntent,
                title,
                message,
                parameters
            );

            var notificatioNmanager = (NotificationManager)context.GetSystemService(NotificationService);

            // Channels exist from Android 8.0. The channel id is the package name, matching what
            // BuildNotification sets, and registering the same id again does not create a second
            // channel.
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
            {
                var notificationChannel = new NotificationChannel(
                    PackageName, "Main channel", NotificationImportance.Default)
                {
                    Description = "Channel description"
                };

                notificatioNmanager.CreateNotificationChannel(notificationChannel);
            }

            // Posting with a tag and id already on screen replaces that notification; when the
            // payload gives neither, tag "" and id 0 are used.
            notificatioNmanager.Notify(tag, notifyId, builder.Build());
        }

        private static Intent GetIntentToPush(Context context)
        {
            return context
                .PackageManager
                .GetLaunchIntentForPackage(context.PackageName);
        }

        /// <summary>
        /// Builds the notification.
        /// </summary>
        /// <returns>The native notification.</returns>
        /// <param name="context">context</param>
        /// <param name="resultPendingIntent">Result pending intent.</param>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="parameters">Data.</param>
        protected virtual NotificationCompat.Builder BuildNotification(Context context, PendingIntent resultPendingIntent, string title, string message, IDictionary<string, object> parameters)
        {
            // Auto-cancel removes the notification once it is tapped; the sound is the shared URI
            // that CreateNotification fills first.
            var builder = new NotificationCompat.Builder(context, ChannelId)
                                                .SetAutoCancel(true)
                                                .SetContentIntent(resultPendingIntent)
                                                .SetContentTitle(title)
                                                .SetSound(DroidPushNotification.SoundUri)
                                                .SetSmallIcon(GetSmallIcon(context))
                                                .SetContentText(message);
            // On Android 8.0 and later, the channel id is switched to the package name, the
            // channel that CreateNotification registers.
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
            {
                builder.SetChannelId(PackageName);
            }

            // The accent color applies only on API 21 and later; GetPrimaryColor gives 0 when it
            // cannot read the color.
            if (IsLollipop)
            {
                builder.SetColor(GetPrimaryColor(context));
            }

            Android.Net.Uri bitmap = null;

            try
            {
                // The optional "attachment-url" names an image; a value that Uri.Parse rejects
                // leaves no image.
                if (parameters.TryGetValue("attachment-url", out var uri))
                {
                    bitmap = Android.Net.Uri.Parse(uri.ToString());
                }
            }
            catch (Exception)
            {
                bitmap = null;
            }

            // On API 16 and later, an image becomes both the large icon and the expanded big
            // picture. Without an image, or if loading fails, the expanded view shows the full
            // body text.
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Jellybean)
            {
                if (bitmap != null)
                {
                    try
                    {
                        // Get() loads synchronously on the calling thread, which Firebase runs off
                        // the main thread; the no-cache policies fetch the image fresh for each
                        // message.
                        var image = Picasso.With(context)
                            .Load(bitmap)
                            .NetworkPolicy(NetworkPolicy.NoCache, NetworkPolicy.NoStore)
                            .MemoryPolicy(MemoryPolicy.NoCache, MemoryPolicy.NoStore)
                            .Get();

                        builder.SetLargeIcon(image);

                        builder.SetStyle(new NotificationCompat.BigPictureStyle()
                            .BigPicture(image));
                    }
                    catch (Exception)
                    {
                        builder.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));
                    }
                }
                else
                {
                    builder.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));
                }
            }
            else
            {
                // Below API 16 only a large icon is set; without an image the builder is returned
                // unchanged.
                if (bitmap == null)
                {
                    return builder;
                }

                try
                {
                    var image = Picasso.With(context)
                                   .Load(bitmap)
                                   .NetworkPolicy(NetworkPolicy.NoCache, NetworkPolicy.NoStore)
                                   .MemoryPolicy(MemoryPolicy.NoCache, MemoryPolicy.NoStore)
                                   .Get();

                    builder.SetLargeIcon(image);
                }
                catch (Exception)
                {
                }
            }

            return builder;
        }


        // Below API 21 this returns the shared icon. From API 21 it prefers the
        // ic_notification_logo drawable, falling back when GetIdentifier returns 0 because no such
        // drawable exists.
        private static int GetSmallIcon(Context context)
        {
            if (!IsLollipop)
            {
                return DroidPushNotification.IconResource;
            }

            try
            {
                var identifier = context.Resources.GetIdentifier(LollipopNotificationLogo, "drawable", context.PackageName);

                return identifier == 0 ? DroidPushNotification.IconResource : identifier;
            }
            catch (Exception)
            {
                return DroidPushNotification.IconResource;
            }
        }

        // Reads the color resource's text and parses it as hex after dropping '#'. For example,
        // text "#FF2196F3" gives 0xFF2196F3, which int.Parse with HexNumber returns as the ARGB
        // int -14575885. A missing resource or unparsable text gives 0.
        private static int GetPrimaryColor(Context context)
        {
            if (!IsLollipop)
            {
                return 0;
            }

            try
            {
                var identifier = context.Resources.GetIdentifier(ColorPrimary, "color", context.PackageName);
                return int.Parse(context.Resources.GetString(identifier).TrimStart('#'), NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
