// Stand-in for Mono.Android's Android.App (not served here): the application, activities and their lifecycle,
// dialogs, services, notifications and the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	public class Application : ContextWrapper
	{
		private readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

		public Application() : base(null)
		{
		}

		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public static Context Context => ActivityThread.Application;

		public virtual void OnCreate()
		{
		}

		public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

		public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Remove(callback);

		internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
		{
			foreach (var callback in callbacks.ToList())
				call(callback);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated(Activity activity, Bundle savedInstanceState);
			void OnActivityStarted(Activity activity);
			void OnActivityResumed(Activity activity);
			void OnActivityPaused(Activity activity);
			void OnActivityStopped(Activity activity);
			void OnActivitySaveInstanceState(Activity activity, Bundle outState);
			void OnActivityDestroyed(Activity activity);
		}
	}

	public class Activity : ContextThemeWrapper
	{
		private Window window;
		private MenuBuilder optionsMenu;

		public Activity()
		{
		}

		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }
		public Application Application => ActivityThread.Application;
		public Window Window => window ?? (window = new Window(this));
		public IWindowManager WindowManager { get; } = new WindowManager();
		public LayoutInflater LayoutInflater => LayoutInflater.From(this);
		public virtual MenuInflater MenuInflater => new MenuInflater(this);
		private string title;

		// Setting the title tells the activity, whose action bar shows it.
		public string Title
		{
			get => title;
			set
			{
				title = value;
				OnTitleChanged(value == null ? null : new Java.Lang.String(value), Android.Graphics.Color.Black);
			}
		}

		protected virtual void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color)
		{
		}

		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; internal set; }
		public View CurrentFocus => Window.CurrentFocus;
		internal bool IsResumed { get; set; }
		internal int RequestCode { get; set; } = -1;
		internal Activity Caller { get; set; }
		internal (Result Code, Intent Data) ResultToReturn { get; private set; } = (Result.Canceled, null);

		// The options menu as the activity (and what it hosts) builds it for the phone's menu button.
		internal MenuBuilder OptionsMenu
		{
			get
			{
				if (optionsMenu == null)
				{
					optionsMenu = new MenuBuilder(this);
					DispatchCreateOptionsMenu(optionsMenu);
				}
				OnPrepareOptionsMenu(optionsMenu);
				return optionsMenu;
			}
		}

		protected internal virtual void OnCreate(Bundle savedInstanceState) =>
			Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));

		protected internal virtual void OnStart() => Application?.Dispatch(c => c.OnActivityStarted(this));

		protected internal virtual void OnRestart()
		{
		}

		protected internal virtual void OnResume() => Application?.Dispatch(c => c.OnActivityResumed(this));

		protected internal virtual void OnPause() => Application?.Dispatch(c => c.OnActivityPaused(this));

		protected internal virtual void OnStop() => Application?.Dispatch(c => c.OnActivityStopped(this));

		protected internal virtual void OnDestroy() => Application?.Dispatch(c => c.OnActivityDestroyed(this));

		protected internal virtual void OnNewIntent(Intent intent)
		{
		}

		protected internal virtual void OnSaveInstanceState(Bundle outState)
		{
		}

		protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		public virtual void OnBackPressed() => Finish();

		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

		public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;

		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

		public void InvalidateOptionsMenu() => optionsMenu = null;

		internal virtual void DispatchCreateOptionsMenu(IMenu menu) => OnCreateOptionsMenu(menu);

		// A menu item picked on the phone: the activity first, then what it hosts.
		internal virtual bool DispatchOptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item);

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
		}

		// The phone grants what the app asks for.
		public void RequestPermissions(string[] permissions, int requestCode) =>
			ActivityThread.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));

		public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

		public virtual void SetContentView(View view) => Window.SetContentView(view);

		public T FindViewById<T>(int id) where T : View => Window.FindViewById(id) as T;

		public View FindViewById(int id) => Window.FindViewById(id);

		public bool RequestWindowFeature(WindowFeatures featureId) => true;

		public void RunOnUiThread(Action action) => ActivityThread.RunOnUiThread(action);

		public virtual void OverridePendingTransition(int enterAnim, int exitAnim)
		{
		}

		public void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.StartActivity(this, intent, requestCode);

		public void SetResult(Result resultCode) => SetResult(resultCode, null);

		public void SetResult(Result resultCode, Intent data) => ResultToReturn = (resultCode, data);

		public virtual void Finish() => ActivityThread.Finish(this);

		public void FinishAffinity() => ActivityThread.FinishAll();
	}

	public class Service : ContextWrapper
	{
		public Service() : base(null)
		{
		}

		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual void OnCreate()
		{
		}
	}

	public class ActivityManager : Java.Lang.Object
	{
		public bool IsBackgroundRestricted => false;
	}

	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		private IDialogInterfaceOnCancelListener cancelListener;
		private IDialogInterfaceOnDismissListener dismissListener;

		public Dialog(Context context) : this(context, 0)
		{
		}

		public Dialog(Context context, int themeResId)
		{
			Context = context;
			Window = new Window(context);
		}

		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		internal bool Cancelable { get; private set; } = true;

		public event EventHandler CancelEvent;
		public event EventHandler DismissEvent;

		public virtual void Show()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			OnStart();
			ActivityThread.ShowDialog(this);
		}

		protected virtual void OnStart()
		{
		}

		public void Hide() => Dismiss();

		public virtual void Dismiss()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			ActivityThread.HideDialog(this);
			DismissEvent?.Invoke(this, EventArgs.Empty);
			dismissListener?.OnDismiss(this);
		}

		public virtual void Cancel()
		{
			var wasShowing = IsShowing;
			Dismiss();
			if (!wasShowing)
				return;
			CancelEvent?.Invoke(this, EventArgs.Empty);
			cancelListener?.OnCancel(this);
		}

		public void SetCancelable(bool flag) => Cancelable = flag;
		public void SetCanceledOnTouchOutside(bool cancel)
		{
		}

		public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => cancelListener = listener;
		public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null));
		public void SetContentView(View view) => Window.SetContentView(view);
		public View FindViewById(int id) => Window.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => Window.FindViewById(id) as T;

		public virtual void SetTitle(string title) => Title = title;
		internal string Title { get; set; }

		// What the phone shows of the dialog besides its views: its message and buttons, if it has any.
		internal virtual string Message => null;
		internal virtual IReadOnlyList<(string Text, Action Press)> Buttons => new (string, Action)[0];
		internal virtual bool Enter(string text) => false;
	}

	// An alert's content as its builder set it: title, message, buttons and a list of items.
	internal sealed class AlertContent
	{
		public string Title;
		public string Message;
		public View View;
		public bool Cancelable = true;
		public readonly (string Text, EventHandler<DialogClickEventArgs> Handler)[] Buttons = new (string, EventHandler<DialogClickEventArgs>)[3];
		public IList<string> Items;
		public EventHandler<DialogClickEventArgs> ItemHandler;

		public const int Positive = -1, Negative = -2, Neutral = -3;

		public static IList<string> ItemsOf(Android.Widget.IListAdapter adapter) =>
			Enumerable.Range(0, adapter.Count).Select(i => adapter.GetItem(i)?.ToString()).ToList();

		// The buttons the phone can press: each list item, then neutral, negative and positive.
		public IReadOnlyList<(string, Action)> Actions(Dialog dialog)
		{
			var actions = new List<(string, Action)>();
			for (var i = 0; Items != null && i < Items.Count; i++)
			{
				var which = i;
				actions.Add((Items[i], () =>
				{
					ItemHandler?.Invoke(dialog, new DialogClickEventArgs(which));
					dialog.Dismiss();
				}));
			}
			foreach (var (which, index) in new[] { (Neutral, 2), (Negative, 1), (Positive, 0) })
			{
				var button = Buttons[index];
				if (button.Text != null)
					actions.Add((button.Text, () =>
					{
						button.Handler?.Invoke(dialog, new DialogClickEventArgs(which));
						dialog.Dismiss();
					}));
			}
			return actions;
		}
	}

	public class AlertDialog : Dialog
	{
		internal readonly AlertContent Content;

		protected AlertDialog(Context context) : this(context, new AlertContent())
		{
		}

		internal AlertDialog(Context context, AlertContent content) : base(context)
		{
			Content = content;
			Title = content.Title;
			SetCancelable(content.Cancelable);
			if (content.View != null)
				SetContentView(content.View);
		}

		public void SetMessage(string message) => Content.Message = message;

		internal override string Message => Content.Message;
		internal override IReadOnlyList<(string Text, Action Press)> Buttons => Content.Actions(this);

		public class Builder : Java.Lang.Object
		{
			private readonly Context context;
			private readonly AlertContent content = new AlertContent();

			public Builder(Context context) : this(context, 0)
			{
			}

			public Builder(Context context, int themeResId)
			{
				this.context = context;
			}

			public Builder SetTitle(string title)
			{
				content.Title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				content.Message = message;
				return this;
			}

			public Builder SetView(View view)
			{
				content.View = view;
				return this;
			}

			public Builder SetCancelable(bool cancelable)
			{
				content.Cancelable = cancelable;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				content.Buttons[0] = (text, handler);
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				content.Buttons[1] = (text, handler);
				return this;
			}

			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				content.Buttons[2] = (text, handler);
				return this;
			}

			public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				content.Items = items;
				content.ItemHandler = handler;
				return this;
			}

			public Builder SetAdapter(Android.Widget.IListAdapter adapter, EventHandler<DialogClickEventArgs> handler)
			{
				content.Items = AlertContent.ItemsOf(adapter);
				content.ItemHandler = handler;
				return this;
			}

			public AlertDialog Create() => new AlertDialog(context, content);

			public AlertDialog Show()
			{
				var dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog(Context context) : base(context)
		{
		}
	}

	public enum NotificationImportance
	{
		None = 0,
		Default = 3,
		High = 4,
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	public class Notification : Java.Lang.Object
	{
		public string Title { get; set; }
		public string Text { get; set; }
		public string ChannelId { get; set; }
		public PendingIntent ContentIntent { get; set; }
		public bool AutoCancel { get; set; }
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		UpdateCurrent = 0x8000000,
		Immutable = 0x4000000,
	}

	public class PendingIntent : Java.Lang.Object
	{
		private PendingIntent(Context context, Intent intent)
		{
			Context = context;
			Intent = intent;
		}

		internal Context Context { get; }
		internal Intent Intent { get; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);

		public void Send() => ActivityThread.StartActivity(Context, Intent, -1);
	}

	// The phone's status bar: the notifications the app posted, by id.
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager();
		private readonly List<NotificationChannel> channels = new List<NotificationChannel>();

		internal List<(int Id, Notification Notification)> Posted { get; } = new List<(int, Notification)>();

		public IList<NotificationChannel> NotificationChannels => channels;

		public bool AreNotificationsEnabled() => true;

		public void CreateNotificationChannel(NotificationChannel channel)
		{
			channels.RemoveAll(c => c.Id == channel.Id);
			channels.Add(channel);
		}

		public void Notify(int id, Notification notification) => Notify(null, id, notification);

		public void Notify(string tag, int id, Notification notification)
		{
			lock (Posted)
			{
				Posted.RemoveAll(p => p.Id == id);
				Posted.Add((id, notification));
			}
		}

		public void Cancel(int id)
		{
			lock (Posted)
				Posted.RemoveAll(p => p.Id == id);
		}
	}
}
