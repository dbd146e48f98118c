// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res (not served here):
// contexts over the phone's one app process, intents, preferences, the clipboard, the package's info, and
// resources read from the app's Resource class and the resource XML the parts ship.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string ClipboardService = "clipboard";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";
		public const string WindowService = "window";

		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => ActivityThread.Application;
		public virtual string PackageName => ActivityThread.PackageName;
		public virtual Resources Resources => Resources.System;
		public virtual Resources.Theme Theme => Resources.NewTheme();
		public virtual PackageManager PackageManager => PackageManager.Instance;
		public virtual ApplicationInfo ApplicationInfo => PackageManager.GetApplicationInfo(PackageName, 0);
		public virtual AssetManager Assets => AssetManager.Instance;
		public virtual ContentResolver ContentResolver => ContentResolver.Instance;
		public virtual Java.IO.File CacheDir => new Java.IO.File(Directory.CreateDirectory(Path.Combine(ActivityThread.DataDir, "cache")).FullName);
		public virtual Java.IO.File FilesDir => new Java.IO.File(Directory.CreateDirectory(Path.Combine(ActivityThread.DataDir, "files")).FullName);

		public virtual Java.Lang.Object GetSystemService(string name) => ActivityThread.GetSystemService(name, this);

		public virtual void StartActivity(Intent intent) => ActivityThread.StartActivity(this, intent, -1);

		public virtual void SendBroadcast(Intent intent) => ActivityThread.SendBroadcast(this, intent);

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

		public string GetString(int resId) => Resources.GetString(resId);

		public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id);

		public TypedArray ObtainStyledAttributes(int[] attrs) => Theme.ObtainStyledAttributes(attrs);

		public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new TypedArray(set, attrs);
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper(Context baseContext)
		{
			BaseContext = baseContext;
		}

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Context BaseContext { get; private set; }

		protected void AttachBaseContext(Context baseContext) => BaseContext = baseContext;
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 0x40000000,
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		ClearTop = 0x4000000,
		ClearTask = 0x8000,
		ReorderToFront = 0x20000,
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(Context context, Type type)
		{
			Type = type;
		}

		public ComponentName(string packageName, string className)
		{
			PackageName = packageName;
			ClassName = className;
		}

		internal Type Type { get; }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent(Context packageContext, Type type)
		{
			Component = new ComponentName(packageContext, type);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public string Package { get; private set; }
		public ComponentName Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public Bundle Extras { get; private set; }
		public ICollection<string> Categories { get; } = new List<string>();

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent SetPackage(string packageName)
		{
			Package = packageName;
			return this;
		}

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent AddCategory(string category)
		{
			Categories.Add(category);
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			(Extras = Extras ?? new Bundle()).PutString(name, value);
			return this;
		}

		public Intent PutExtra(string name, string[] value) => PutExtra(name, value == null ? null : string.Join(",", value));

		public Intent PutExtra(string name, int value)
		{
			(Extras = Extras ?? new Bundle()).PutInt(name, value);
			return this;
		}

		public Intent PutExtra(string name, long value)
		{
			(Extras = Extras ?? new Bundle()).PutLong(name, value);
			return this;
		}

		public Intent PutExtra(string name, bool value)
		{
			(Extras = Extras ?? new Bundle()).PutBoolean(name, value);
			return this;
		}

		public Intent PutExtra(string name, Android.OS.IParcelable value)
		{
			(Extras = Extras ?? new Bundle()).PutParcelable(name, value);
			return this;
		}

		public Intent PutExtras(Bundle extras)
		{
			(Extras = Extras ?? new Bundle()).PutAll(extras);
			return this;
		}

		public string GetStringExtra(string name) => Extras?.GetString(name);

		// The activity that would take the intent: its own component, the phone's browser or map app for a web or geo address
		// to view, or null when no app on the phone handles it.
		public ComponentName ResolveActivity(PackageManager packageManager) =>
			Component ?? (Action == ActionView && new[] { "http", "https", "geo" }.Contains(Data?.Scheme) ? new ComponentName(Data.Scheme == "geo" ? "maps" : "browser", null) : null);

		public static Intent CreateChooser(Intent target, string title) =>
			new Intent(ActionChooser).PutExtra(ExtraTitle, title).PutExtra(ExtraIntent, target.ToString());

		public override string ToString() =>
			string.Join(" ", new[] { Action, Data?.ToString(), Type, Component?.Type?.Name, Extras == null ? null : string.Join(", ", Extras.KeySet().Select(k => k + "=" + Extras.GetString(k))) }.Where(p => !string.IsNullOrEmpty(p)));
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException(string message) : base(message)
		{
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel();
		void Dismiss();
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel(IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss(IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString(string key, string defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		bool Commit();
	}

	// Preferences kept in the app's data folder, one JSON file per name.
	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		private readonly string path;
		private readonly Dictionary<string, string> values;

		private SharedPreferences(string path)
		{
			this.path = path;
			values = File.Exists(path) ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
		}

		public static SharedPreferences Get(string name) =>
			new SharedPreferences(Path.Combine(Directory.CreateDirectory(Path.Combine(ActivityThread.DataDir, "shared_prefs")).FullName, name + ".json"));

		public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;
		public ISharedPreferencesEditor Edit() => this;

		public ISharedPreferencesEditor PutString(string key, string value)
		{
			values[key] = value;
			return this;
		}

		public bool Commit()
		{
			File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(values));
			return true;
		}
	}

	public class ClipData : Java.Lang.Object
	{
		private readonly List<Item> items = new List<Item>();

		private ClipData(string label, string text)
		{
			Label = label;
			items.Add(new Item(text));
		}

		public string Label { get; }
		public int ItemCount => items.Count;

		public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);

		public Item GetItemAt(int index) => items[index];

		public class Item : Java.Lang.Object
		{
			public Item(string text)
			{
				Text = text;
			}

			public string Text { get; }
		}
	}

	// The phone's clipboard: one clip shared by the whole phone.
	public class ClipboardManager : Java.Lang.Object
	{
		internal static readonly ClipboardManager Instance = new ClipboardManager();

		public ClipData PrimaryClip { get; set; }
		public bool HasPrimaryClip => PrimaryClip != null;
	}

	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver();

		// The content a uri names: here a file on the phone's disk.
		public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.Path);
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		MetaData = 128,
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; internal set; }
		public string VersionName { get; internal set; }
		public int VersionCode { get; internal set; }
		public long LongVersionCode => VersionCode;
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; internal set; }
		public string Label { get; internal set; }
		public int Icon { get; internal set; }

		public string LoadLabel(PackageManager pm) => Label;
	}

	// Knows only the one app installed on the phone, as its manifest describes it.
	public class PackageManager : Java.Lang.Object
	{
		public const string FeatureTelephony = "android.hardware.telephony";

		internal static readonly PackageManager Instance = new PackageManager();

		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => GetPackageInfo(packageName, (int)flags);

		public PackageInfo GetPackageInfo(string packageName, int flags)
		{
			if (packageName != ActivityThread.PackageName)
				throw new NameNotFoundException(packageName);
			return new PackageInfo { PackageName = packageName, VersionName = ActivityThread.Manifest.VersionName, VersionCode = ActivityThread.Manifest.VersionCode };
		}

		public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) => GetApplicationInfo(packageName, (int)flags);

		public ApplicationInfo GetApplicationInfo(string packageName, int flags)
		{
			if (packageName != ActivityThread.PackageName)
				throw new NameNotFoundException(packageName);
			return new ApplicationInfo { PackageName = packageName, Label = ActivityThread.Manifest.Label };
		}

		public Intent GetLaunchIntentForPackage(string packageName) =>
			packageName == ActivityThread.PackageName ? new Intent(Intent.ActionMain) { Component = new ComponentName(null, ActivityThread.Manifest.Launcher) } : null;

		// The phone has telephony (though no SIM card).
		public bool HasSystemFeature(string name) => name == FeatureTelephony;

		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}
	}
}
