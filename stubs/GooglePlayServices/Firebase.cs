// Stand-in for Firebase messaging and analytics (not served here): the phone's host delivers pushes and tokens to the app's messaging service; analytics only prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
	public class FirebaseMessaging : Java.Lang.Object
	{
		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

		internal HashSet<string> Topics { get; } = new HashSet<string>();

		public void SubscribeToTopic(string topic) => Topics.Add(topic);
	}

	public class RemoteMessage : Java.Lang.Object
	{
		private readonly Notification notification;

		internal RemoteMessage(IDictionary<string, string> data, string title = null, string body = null)
		{
			Data = data;
			notification = title == null && body == null ? null : new Notification { Title = title, Body = body };
		}

		public IDictionary<string, string> Data { get; }

		public Notification GetNotification() => notification;

		public class Notification : Java.Lang.Object
		{
			public string Title { get; internal set; }
			public string Body { get; internal set; }
		}
	}

	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived(RemoteMessage message)
		{
		}

		public virtual void OnNewToken(string token)
		{
		}

		// The phone's host hands a push (or a new token) to the app's messaging service, on the calling thread: Firebase
		// calls it off the UI thread. False when the app has no such service.
		internal static bool Deliver(RemoteMessage message) => Run(s => s.OnMessageReceived(message));

		internal static bool NewToken(string token) => Run(s => s.OnNewToken(token));

		private static bool Run(Action<FirebaseMessagingService> call)
		{
			var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
			{
				try
				{
					return a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					return e.Types.Where(t => t != null).ToArray();
				}
			}).FirstOrDefault(t => t.IsSubclassOf(typeof(FirebaseMessagingService)) && !t.IsAbstract && t.GetCustomAttribute<ServiceAttribute>() != null);
			if (type == null)
				return false;
			var service = (FirebaseMessagingService)Activator.CreateInstance(type);
			service.OnCreate();
			call(service);
			return true;
		}
	}
}

namespace Firebase.Analytics
{
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		private static readonly FirebaseAnalytics Instance = new FirebaseAnalytics();

		public static FirebaseAnalytics GetInstance(Context context) => Instance;

		public void LogEvent(string name, Bundle parameters) =>
			Console.WriteLine($"[FirebaseAnalytics] {name}{(parameters == null ? "" : " " + string.Join(", ", parameters.KeySet().Select(k => k + "=" + parameters.GetString(k))))}");

		public void SetUserId(string id) => Console.WriteLine($"[FirebaseAnalytics] user {id}");
	}
}
