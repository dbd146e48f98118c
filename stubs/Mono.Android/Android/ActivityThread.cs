// Stand-in for the phone's system side (not served here): the one app process with its application object, its
// manifest, its running activities (bottom first), the dialogs and toasts on the screen and the system services.
// The phone's host launches the app, and runs all of this on the UI thread it prepared.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	internal sealed class AppManifest
	{
		public string Package = "app";
		public string Label;
		public string Theme;
		public string VersionName = "1.0";
		public int VersionCode = 1;
		public Type Launcher;

		private static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

		// The app assembly's AndroidManifest.xml (embedded) and its [Activity(MainLauncher = true)].
		public static AppManifest Read(Assembly app)
		{
			// The packaged assemblies load first, so that resource values (the label's too) come from all of them.
			var manifest = new AppManifest { Launcher = Packaged(app).SelectMany(SafeTypes).FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true) };
			using (var stream = app.GetManifestResourceNames().Where(n => n.EndsWith("AndroidManifest.xml")).Select(app.GetManifestResourceStream).FirstOrDefault())
			{
				if (stream != null)
				{
					var root = XDocument.Load(stream).Root;
					manifest.Package = (string)root.Attribute("package") ?? manifest.Package;
					manifest.VersionName = (string)root.Attribute(Android + "versionName") ?? manifest.VersionName;
					manifest.VersionCode = (int?)root.Attribute(Android + "versionCode") ?? manifest.VersionCode;
					var application = root.Element("application");
					manifest.Label = Content.Res.ResourceTable.Resolve((string)application?.Attribute(Android + "label"));
					manifest.Theme = ((string)application?.Attribute(Android + "theme"))?.Replace("@style/", "");
				}
			}
			return manifest;
		}

		// The assemblies packaged with the app: it and all it references, loaded.
		public static IEnumerable<Assembly> Packaged(Assembly app)
		{
			var found = new Dictionary<string, Assembly>();
			var pending = new Stack<Assembly>(new[] { app });
			while (pending.Count > 0)
			{
				var assembly = pending.Pop();
				if (found.ContainsKey(assembly.FullName))
					continue;
				found[assembly.FullName] = assembly;
				foreach (var name in assembly.GetReferencedAssemblies().Where(n => !found.ContainsKey(n.FullName)))
				{
					try
					{
						pending.Push(Assembly.Load(name));
					}
					catch (IOException)
					{
					}
				}
			}
			return found.Values;
		}

		public static IEnumerable<Type> SafeTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null);
			}
		}
	}

	internal static class ActivityThread
	{
		private static readonly List<Activity> activities = new List<Activity>();
		private static readonly List<Dialog> dialogs = new List<Dialog>();
		private static readonly List<string> toasts = new List<string>();
		private static readonly List<BroadcastReceiver> receivers = new List<BroadcastReceiver>();

		public static Application Application { get; private set; }
		public static AppManifest Manifest { get; private set; } = new AppManifest();
		public static string PackageName => Manifest.Package;
		public static string DataDir { get; private set; } = Path.GetTempPath();

		public static IReadOnlyList<Activity> Activities => activities;
		public static Activity Top => activities.LastOrDefault(a => !a.IsFinishing);
		public static IReadOnlyList<Dialog> Dialogs => dialogs;

		private static readonly List<Intent> started = new List<Intent>();

		// The intents the phone's own apps took since the host last took them.
		public static IReadOnlyList<Intent> TakeStarted()
		{
			lock (toasts)
			{
				var taken = started.ToList();
				started.Clear();
				return taken;
			}
		}

		// Toasts shown since the host last took them.
		public static IReadOnlyList<string> TakeToasts()
		{
			lock (toasts)
			{
				var shown = toasts.ToList();
				toasts.Clear();
				return shown;
			}
		}

		// Starts the installed app: its Application (the class marked [Application], else the plain one), then the
		// launcher activity. App data lives in dataDir.
		public static void Launch(Assembly app, string dataDir)
		{
			DataDir = dataDir;
			Manifest = AppManifest.Read(app);
			var applicationType = AppManifest.SafeTypes(app).FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(t));
			Application = applicationType == null
				? new Application()
				: (Application)Activator.CreateInstance(applicationType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
			Application.OnCreate();
			foreach (var receiverType in AppManifest.Packaged(app).SelectMany(AppManifest.SafeTypes)
				.Where(t => t.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true && typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract))
				receivers.Add((BroadcastReceiver)Activator.CreateInstance(receiverType));
			if (Manifest.Launcher == null)
				throw new ActivityNotFoundException("The app has no activity with MainLauncher = true");
			StartActivity(Application, new Intent(Intent.ActionMain) { Component = new ComponentName(Application, Manifest.Launcher) }.AddCategory(Intent.CategoryLauncher), -1);
		}

		// The app's process ends.
		public static void Kill()
		{
			activities.Clear();
			dialogs.Clear();
			receivers.Clear();
			OtherApp = null;
			lock (toasts)
			{
				toasts.Clear();
				started.Clear();
			}
			lock (NotificationManager.Instance.Posted)
				NotificationManager.Instance.Posted.Clear();
			Application = null;
		}

		public static void Post(Action action)
		{
			if (Looper.MainLooper == null)
				action();
			else
				Looper.MainLooper.Post(action);
		}

		public static void RunOnUiThread(Action action)
		{
			if (Looper.MainLooper == null || Looper.MainLooper.IsCurrentThread)
				action();
			else
				Looper.MainLooper.Post(action);
		}

		public static Java.Lang.Object GetSystemService(string name, Context context)
		{
			switch (name)
			{
				case Context.InputMethodService: return Android.Views.InputMethods.InputMethodManager.Instance;
				case Context.ClipboardService: return ClipboardManager.Instance;
				case Context.NotificationService: return NotificationManager.Instance;
				case Context.LayoutInflaterService: return Android.Views.LayoutInflater.From(context);
				case Context.ActivityService: return new ActivityManager();
				case Context.TelephonyService: return new Android.Telephony.TelephonyManager();
				case Context.WindowService: return new Android.Views.WindowManager();
				default: return null;
			}
		}

		public static void SendBroadcast(Context context, Intent intent) =>
			Post(() =>
			{
				foreach (var receiver in receivers.ToList())
					receiver.OnReceive(Application, intent);
			});

		public static void ShowToast(string text)
		{
			lock (toasts)
				toasts.Add(text);
		}

		public static void ShowDialog(Dialog dialog) => dialogs.Add(dialog);

		public static void HideDialog(Dialog dialog) => dialogs.Remove(dialog);

		// Starts the activity the intent names (with the manifest's launch mode and the intent's flags); the one on
		// top pauses and stops. Runs on the UI thread after what is already queued there.
		public static void StartActivity(Context from, Intent intent, int requestCode)
		{
			var type = intent.Component?.Type;
			// The phone's own apps (dialer, mail, browser, gallery) take an implicit intent; one asked for an answer stays on
			// top of the app until it gives one.
			if (type == null && intent.Component == null && intent.Package == null && intent.Action != null && intent.Action != Intent.ActionMain)
			{
				if (requestCode < 0)
				{
					lock (toasts)
						started.Add(intent);
					return;
				}
				Post(() =>
				{
					Pause(Top);
					Top?.OnStop();
					OtherApp = (intent, from as Activity, requestCode);
				});
				return;
			}
			if (type == null)
				throw new ActivityNotFoundException($"No Activity found to handle Intent {{ {intent} }}");
			Post(() => Launch(from as Activity, type, intent, requestCode));
		}

		// The phone's app on top of this one: the intent it was started with, and who waits for its answer.
		public static (Intent Intent, Activity Caller, int RequestCode)? OtherApp { get; private set; }

		// The other app ends (the user goes back, or it answers): the app comes back with the result.
		public static void ReturnFromOtherApp(Result result, Intent data)
		{
			var (_, caller, requestCode) = OtherApp ?? throw new InvalidOperationException("No other app is on the screen");
			OtherApp = null;
			if (caller != null && requestCode >= 0 && !caller.IsDestroyed)
				caller.OnActivityResult(requestCode, result, data);
			var top = Top;
			if (top == null)
				return;
			top.OnRestart();
			top.OnStart();
			Resume(top);
		}

		private static void Launch(Activity caller, Type type, Intent intent, int requestCode)
		{
			var info = type.GetCustomAttribute<ActivityAttribute>() ?? new ActivityAttribute();
			var top = Top;
			if (intent.Flags.HasFlag(ActivityFlags.ClearTask))
			{
				foreach (var running in activities.ToList())
					Destroy(running);
				top = null;
			}
			var existing = activities.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
			var reuse = existing != null && (
				(existing == top && (info.LaunchMode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop))) ||
				info.LaunchMode == LaunchMode.SingleTask || info.LaunchMode == LaunchMode.SingleInstance ||
				(intent.Flags.HasFlag(ActivityFlags.ClearTop) && intent.Flags.HasFlag(ActivityFlags.SingleTop)));
			if (existing != null && (reuse || intent.Flags.HasFlag(ActivityFlags.ClearTop)))
			{
				var cleared = activities.Skip(activities.IndexOf(existing) + 1).ToList();
				if (reuse)
				{
					// As on Android, the activities cleared above it end once it is back on top.
					Pause(top);
					cleared.ForEach(above => above.IsFinishing = true);
					existing.Intent = intent;
					existing.OnNewIntent(intent);
					if (existing != top)
					{
						existing.OnRestart();
						existing.OnStart();
					}
					Resume(existing);
					cleared.ForEach(Destroy);
					return;
				}
				cleared.ForEach(Destroy);
				Destroy(existing);
				top = Top;
			}

			Pause(top);
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Intent = intent;
			activity.Caller = requestCode >= 0 ? caller : null;
			activity.RequestCode = requestCode;
			activities.Add(activity);
			activity.OnCreate(null);
			if (activity.IsFinishing)
			{
				Destroy(activity);
				Resume(Top);
				return;
			}
			activity.OnStart();
			Resume(activity);
			if (top != null && !top.IsDestroyed)
			{
				top.OnStop();
				if (top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
					Destroy(top);
			}
		}

		public static void Finish(Activity activity)
		{
			if (activity.IsFinishing)
				return;
			activity.IsFinishing = true;
			Post(() =>
			{
				var wasTop = activities.LastOrDefault() == activity;
				Pause(activity);
				if (wasTop)
				{
					var below = activities.Take(activities.IndexOf(activity)).LastOrDefault(a => !a.IsFinishing);
					if (below != null)
					{
						if (activity.Caller == below)
							below.OnActivityResult(activity.RequestCode, activity.ResultToReturn.Code, activity.ResultToReturn.Data);
						below.OnRestart();
						below.OnStart();
						Resume(below);
					}
				}
				Destroy(activity);
			});
		}

		public static void FinishAll()
		{
			foreach (var activity in activities.ToList())
				activity.IsFinishing = true;
			Post(() =>
			{
				foreach (var activity in activities.ToList())
					Destroy(activity);
			});
		}

		private static void Pause(Activity activity)
		{
			if (activity == null || !activity.IsResumed)
				return;
			activity.IsResumed = false;
			activity.OnPause();
		}

		private static void Resume(Activity activity)
		{
			if (activity == null || activity.IsResumed)
				return;
			activity.IsResumed = true;
			activity.OnResume();
		}

		private static void Destroy(Activity activity)
		{
			if (activity.IsDestroyed)
				return;
			activity.IsFinishing = true;
			Pause(activity);
			activity.OnStop();
			activity.IsDestroyed = true;
			foreach (var dialog in dialogs.Where(d => d.Context == activity).ToList())
				dialogs.Remove(dialog);
			activity.OnDestroy();
			activities.Remove(activity);
		}
	}
}

namespace Android.Telephony
{
	public enum SimState
	{
		Unknown = 0,
		Absent = 1,
		Ready = 5,
	}

	// The phone stand-in has no SIM card.
	public class TelephonyManager : Java.Lang.Object
	{
		public SimState SimState => SimState.Absent;
	}
}
