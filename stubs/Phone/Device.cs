// Stand-in for the phone (no Android device here): the app's UI thread, its screen as text, and the user's input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content.Res;
using Android.Gms.Maps;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;

namespace Phone
{
	public sealed class Device : IDisposable
	{
		private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(300);
		private readonly CancellationTokenSource off = new CancellationTokenSource();
		private Looper looper;

		private Device()
		{
		}

		// An exception the app let escape on its UI thread: the app has crashed.
		public Exception Crash { get; private set; }

		// Installs nothing: the app came with the phone. Starts its process with its data in dataDir, then its launcher.
		public static Device Start(string dataDir)
		{
			Directory.CreateDirectory(dataDir);
			Environment.SetEnvironmentVariable("LORMENIX_SETTINGS_FILE", Path.Combine(dataDir, "settings.json"));
			// The app's personal folder (Environment.SpecialFolder.Personal, HOME/Documents here) is in its data, as on Android.
			Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(dataDir, "Documents")).Parent.FullName);
			UserDialogs.WaitForAnswer = true;
			var device = new Device();
			using (var ready = new ManualResetEventSlim())
			{
				new Thread(() =>
				{
					device.looper = Looper.PrepareMainLooper();
					ready.Set();
					device.looper.Loop(device.off.Token, e => device.Crash = e);
				}) { IsBackground = true, Name = "main" }.Start();
				ready.Wait();
			}
			device.OnUi(() => ActivityThread.Launch(Assembly.Load("Lormenix.Droid"), dataDir));
			device.WaitIdle();
			return device;
		}

		public void Dispose() => off.Cancel();

		// Runs the user's command, lets the app settle, and gives the screen.
		public string Run(string line)
		{
			var space = line.IndexOf(' ');
			var verb = space < 0 ? line : line.Substring(0, space);
			var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "tap":
					OnUi(() => Tap(rest));
					break;
				case "type":
				{
					var (target, text) = SplitTarget(rest);
					OnUi(() =>
					{
						var field = Find(target) as EditText ?? throw new PhoneException($"{target} is no text field");
						field.RequestFocus();
						App(() => field.Text = text);
					});
					break;
				}
				case "action":
					OnUi(() =>
					{
						var field = Find(rest) as TextView ?? throw new PhoneException($"{rest} is no text field");
						App(() => field.OnEditorAction(field.ImeOptions == ImeAction.Unspecified ? ImeAction.Done : field.ImeOptions));
					});
					break;
				case "back":
					OnUi(Back);
					break;
				case "home":
					OnUi(() => App(() => ActivityThread.Top.DispatchOptionsItemSelected(new Android.Views.MenuItemImpl(ActivityThread.Top, 0, Android.Resource.Id.Home, "home"))));
					break;
				case "menu":
					if (rest.Length == 0)
						return OnUi(() => string.Join(Environment.NewLine, ActivityThread.Top.OptionsMenu.Items.Where(i => i.IsVisible).Select(i => "- " + i.Title)));
					OnUi(() =>
					{
						// An item showing only its icon is picked by its place: "[n]".
						var visible = ActivityThread.Top.OptionsMenu.Items.Where(i => i.IsVisible).ToList();
						var place = rest.StartsWith("[") && rest.EndsWith("]") && int.TryParse(rest.Trim('[', ']'), out var n) ? n : -1;
						var item = (place >= 0 ? visible.ElementAtOrDefault(place) : visible.FirstOrDefault(i => i.Title == rest)) ?? throw new PhoneException($"No menu item {rest}");
						App(() => ActivityThread.Top.DispatchOptionsItemSelected(item));
					});
					break;
				case "drawer":
					OnUi(() => App(() => (Views(ActivityThread.Top.Window.DecorView).OfType<DrawerLayout>().FirstOrDefault() ?? throw new PhoneException("No drawer here")).OpenDrawer(AndroidX.Core.View.GravityCompat.Start)));
					break;
				case "dialog":
					OnUi(() => PressDialogButton(rest));
					break;
				case "pick":
					OnUi(() =>
					{
						// Another app that gives an answer (the gallery, a file picker) hands back the file picked.
						if (ActivityThread.OtherApp is { RequestCode: >= 0 })
						{
							App(() => ActivityThread.ReturnFromOtherApp(Result.Ok, new Android.Content.Intent().SetData(Android.Net.Uri.Parse("file://" + Path.GetFullPath(rest)))));
							return;
						}
						var dialog = ActivityThread.Dialogs.LastOrDefault() ?? throw new PhoneException("No picker on the screen");
						if (!App(() => dialog.Enter(rest)))
							throw new PhoneException($"The picker refuses {rest}");
					});
					break;
				case "scan":
					ZXing.Mobile.MobileBarcodeScanner.NextResult = rest.Length == 0 ? null : new ZXing.Result(rest, null, null, ZXing.BarcodeFormat.QR_CODE);
					return "(the camera will see: " + (rest.Length == 0 ? "nothing" : rest) + ")";
				case "push":
				{
					// A value with spaces is quoted: title="Weekend sale".
					var data = System.Text.RegularExpressions.Regex.Matches(rest, "([^\\s=]+)=?(\"[^\"]*\"|\\S*)").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value.Trim('"'));
					if (!Firebase.Messaging.FirebaseMessagingService.Deliver(new Firebase.Messaging.RemoteMessage(data)))
						throw new PhoneException("The app takes no pushes");
					break;
				}
				case "sms":
					OnUi(() =>
					{
						if (!App(() => Android.Gms.Auth.Api.Phone.SmsRetriever.DeliverSms(rest)))
							throw new PhoneException("No app waits for an SMS");
					});
					break;
				case "notification":
					OnUi(() =>
					{
						Notification notification;
						lock (NotificationManager.Instance.Posted)
							notification = NotificationManager.Instance.Posted.Select(p => p.Notification).LastOrDefault() ?? throw new PhoneException("No notification");
						if (notification.AutoCancel)
							lock (NotificationManager.Instance.Posted)
								NotificationManager.Instance.Posted.RemoveAll(p => p.Notification == notification);
						App(() => notification.ContentIntent?.Send());
					});
					break;
				case "scroll":
					OnUi(() =>
					{
						var list = Find(rest) as RecyclerView ?? throw new PhoneException($"{rest} is no list");
						App(() => list.ScrollBy(list.GetAdapter()?.ItemCount - 1 ?? 0));
					});
					break;
				case "swipe":
				{
					var (target, way) = SplitTarget(rest);
					OnUi(() =>
					{
						var item = Find(target);
						var list = item.Parent as RecyclerView ?? throw new PhoneException($"{target} is no item of a list");
						var direction = way == "left" ? ItemTouchHelper.Start : ItemTouchHelper.End;
						if (list.TouchHelper == null || !App(() => list.TouchHelper.Swipe(list, item, direction)))
							throw new PhoneException($"{target} can't be swiped");
					});
					break;
				}
				case "refresh":
					OnUi(() =>
					{
						var view = Find(rest);
						while (view != null && !(view is SwipeRefreshLayout))
							view = view.Parent as View;
						App(() => ((SwipeRefreshLayout)view ?? throw new PhoneException($"{rest} can't be pulled to refresh")).PullToRefresh());
					});
					break;
				case "marker":
					OnUi(() =>
					{
						var map = Views(ActivityThread.Top.Window.DecorView).OfType<MapView>().FirstOrDefault() ?? throw new PhoneException("No map here");
						var marker = map.Map.Markers.FirstOrDefault(m => MarkerName(m) == rest) ?? throw new PhoneException($"No marker {rest} on the map");
						App(() => map.Map.TapMarker(marker));
					});
					break;
				case "wait":
				{
					var until = DateTime.UtcNow.AddSeconds(10);
					string screen;
					while (!(screen = Screen()).Contains(rest))
					{
						if (DateTime.UtcNow > until || Crash != null)
							throw new PhoneException($"The screen doesn't show {rest}");
						Thread.Sleep(100);
					}
					return screen;
				}
				case "screen":
					break;
				default:
					throw new PhoneException($"Unknown command {verb}");
			}
			WaitIdle();
			return Screen();
		}

		public string Screen() => OnUi(Render);

		// Runs on the UI thread and waits for it; the phone's own errors come back, the app's end it.
		private T OnUi<T>(Func<T> func)
		{
			if (Crash != null)
				throw new PhoneException("The app has crashed: " + Crash);
			var done = new TaskCompletionSource<T>();
			looper.Post(() =>
			{
				try
				{
					done.SetResult(func());
				}
				catch (PhoneException e)
				{
					done.SetException(e);
				}
				catch (Exception e)
				{
					done.SetException(new PhoneException("The app has crashed: " + e, e));
					throw;
				}
			});
			// Work posted behind a crash never runs.
			while (!((IAsyncResult)done.Task).AsyncWaitHandle.WaitOne(50))
				if (Crash != null)
					throw new PhoneException("The app has crashed: " + Crash);
			return done.Task.GetAwaiter().GetResult();
		}

		private void OnUi(Action action) => OnUi(() =>
		{
			action();
			return true;
		});

		private static void App(Action action) => action();

		private static T App<T>(Func<T> func) => func();

		// The app has settled when its UI thread has had nothing to do for a while.
		private void WaitIdle()
		{
			var until = DateTime.UtcNow.AddSeconds(30);
			while (Crash == null && DateTime.UtcNow < until && (looper.IsBusy || DateTime.UtcNow - looper.LastWork < Quiet))
				Thread.Sleep(20);
		}

		// A quoted text is one target, alone or within a view ("#list[1] \"Amount\"").
		private static (string Target, string Text) SplitTarget(string rest)
		{
			var space = rest.IndexOf(' ');
			var quote = rest.StartsWith("#") && space > 0 && rest.Substring(space + 1).StartsWith("\"") ? space + 1 : rest.StartsWith("\"") ? 0 : -1;
			if (quote >= 0)
			{
				var end = rest.IndexOf('"', quote + 1);
				return (rest.Substring(0, end + 1), rest.Substring(end + 1).Trim());
			}
			return space < 0 ? (rest, string.Empty) : (rest.Substring(0, space), rest.Substring(space + 1));
		}

		// The windows the user can touch: the dialog on top, else the top activity.
		private static View Window
		{
			get
			{
				var dialog = ActivityThread.Dialogs.LastOrDefault();
				return dialog != null ? dialog.Window.DecorView : ActivityThread.Top?.Window.DecorView ?? throw new PhoneException("No app on the screen");
			}
		}

		private static IEnumerable<View> Views(View root)
		{
			if (!Shown(root))
				yield break;
			yield return root;
			if (root is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					foreach (var view in Views(group.GetChildAt(i)))
						yield return view;
		}

		// A marker shows its title, else where it stands.
		private static string MarkerName(Android.Gms.Maps.Model.Marker marker) =>
			marker.Title ?? FormattableString.Invariant($"{marker.Position.Latitude:0.#####},{marker.Position.Longitude:0.#####}");

		private static bool Shown(View view) => view.Visibility == ViewStates.Visible && !BottomSheetBehavior.IsHidden(view);

		private static string IdName(int id)
		{
			var (kind, name) = ResourceTable.GetName(id);
			return kind == "Id" ? name : id == 0 || id == -1 ? null : id.ToString();
		}

		// "#id", "#id[n]" (item n of a list), chained ("#list[2]#title"), a text the view shows, or such a text within a view
		// ("#list[2] Actions").
		private static View Find(string target)
		{
			var space = target.IndexOf(' ');
			var inView = target.StartsWith("#") && space > 0;
			if (!target.StartsWith("#") || inView)
			{
				var text = (inView ? target.Substring(space + 1) : target).Trim('"');
				return Views(inView ? Find(target.Substring(0, space)) : Window).FirstOrDefault(v => v is TextView t && (t.Text == text || (t.Text.Length == 0 && t.Hint == text)) || v.ContentDescription == text)
					?? throw new PhoneException($"Nothing on the screen shows {text}{(inView ? " in " + target.Substring(0, space) : string.Empty)}");
			}
			var root = Window;
			foreach (var step in target.Substring(1).Split('#'))
			{
				var bracket = step.IndexOf('[');
				var name = bracket < 0 ? step : step.Substring(0, bracket);
				root = Views(root).FirstOrDefault(v => IdName(v.Id) == name) ?? throw new PhoneException($"No #{name} on the screen");
				if (bracket >= 0)
				{
					var index = int.Parse(step.Substring(bracket + 1, step.IndexOf(']') - bracket - 1));
					root = (root as ViewGroup)?.GetChildAt(index) ?? throw new PhoneException($"#{name} has no item {index}");
				}
			}
			return root;
		}

		// The touch goes to the view, else to the nearest parent that takes clicks; a menu item or tab shown by that
		// name is picked, so is an item of a field's drop-down; a text field takes the focus.
		private static void Tap(string target)
		{
			var text = target.Trim('"');
			if (!target.StartsWith("#"))
			{
				var navigation = Views(Window).OfType<NavigationView>().Select(n => (View: n, Item: ((Android.Views.MenuBuilder)n.Menu).Items.FirstOrDefault(i => i.IsVisible && i.Title == text))).FirstOrDefault(p => p.Item != null);
				if (navigation.Item != null)
				{
					App(() => ((NavigationView)navigation.View).Select(navigation.Item));
					return;
				}
				var completing = Views(Window).OfType<AutoCompleteTextView>().FirstOrDefault(f => f.DropDownItems.Contains(text));
				if (completing != null)
				{
					App(() => completing.PickDropDownItem(text));
					return;
				}
				var tab = Views(Window).OfType<TabLayout>().SelectMany(t => t.Tabs).FirstOrDefault(t => t.Text == text);
				if (tab != null)
				{
					App(tab.Select);
					return;
				}
			}
			var touched = Find(target);
			// A touch on a text field focuses it.
			if (touched is EditText field && field.Enabled && App(() => field.RequestFocus()))
			{
				App(() => field.PerformClick());
				return;
			}
			for (var view = touched; view != null; view = view.Parent as View)
				if (App(() => view.PerformClick()))
					return;
			throw new PhoneException($"Tapping {target} does nothing");
		}

		private static void Back()
		{
			if (ActivityThread.OtherApp != null)
			{
				App(() => ActivityThread.ReturnFromOtherApp(Result.Canceled, null));
				return;
			}
			var dialog = ActivityThread.Dialogs.LastOrDefault();
			if (dialog != null)
			{
				if (dialog.Cancelable)
					App(dialog.Cancel);
				return;
			}
			var question = OpenQuestion();
			if (question != null)
			{
				App(() => question.Answer(null));
				return;
			}
			App(() => ActivityThread.Top?.OnBackPressed());
		}

		private static ShownDialog OpenQuestion()
		{
			lock (UserDialogs.Shown)
				return UserDialogs.Shown.LastOrDefault(d => d.IsOpen && d.Options.Count > 0);
		}

		private static void PressDialogButton(string text)
		{
			var dialog = ActivityThread.Dialogs.LastOrDefault();
			var button = dialog?.Buttons.FirstOrDefault(b => b.Text == text);
			if (button?.Press != null)
			{
				App(button.Value.Press);
				return;
			}
			var question = OpenQuestion();
			if (question == null || !question.Options.Contains(text))
				throw new PhoneException($"No dialog button {text}");
			App(() => question.Answer(text));
		}

		private static string Render()
		{
			var screen = new StringBuilder();
			if (ActivityThread.OtherApp is { } other)
				return $"== another app: {other.Intent} ==";
			var activity = ActivityThread.Top;
			if (activity == null)
				return "(no app on the screen)";
			var bar = (activity as AppCompatActivity)?.SupportActionBar;
			screen.AppendLine($"== {activity.GetType().Name}{(bar != null && bar.IsShowing ? ": " + bar.Title + (bar.DisplayHomeAsUp ? " (home)" : string.Empty) : string.Empty)} ==");
			Render(activity.Window.DecorView, screen, 0);
			foreach (var dialog in ActivityThread.Dialogs)
			{
				screen.AppendLine($"[dialog] {string.Join(": ", new[] { dialog.Title, dialog.Message }.Where(t => !string.IsNullOrEmpty(t)))}");
				Render(dialog.Window.DecorView, screen, 1);
				if (dialog.Buttons.Count > 0)
					screen.AppendLine("  " + string.Join(" ", dialog.Buttons.Select(b => $"<{b.Text}>")));
			}
			lock (UserDialogs.Shown)
				foreach (var shown in UserDialogs.Shown.Where(d => d.IsOpen).ToList())
				{
					screen.AppendLine($"[{shown.Kind.ToLowerInvariant()}] {string.Join(": ", new[] { shown.Title, shown.Message }.Where(t => !string.IsNullOrEmpty(t)))}{(shown.Options.Count > 0 ? " " + string.Join(" ", shown.Options.Select(o => $"<{o}>")) : string.Empty)}");
					// A toast without an action goes by once seen, as a toast fades.
					if (shown.Kind == "Toast" && shown.Options.Count == 0)
						shown.Hide();
				}
			foreach (var intent in ActivityThread.TakeStarted())
				screen.AppendLine($"[started] {intent}");
			foreach (var toast in ActivityThread.TakeToasts())
				screen.AppendLine($"[toast] {toast}");
			lock (NotificationManager.Instance.Posted)
				foreach (var (_, notification) in NotificationManager.Instance.Posted)
					screen.AppendLine($"[notification] {notification.Title}: {notification.Text}");
			return screen.ToString().TrimEnd();
		}

		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Android.Graphics.Bitmap, string> codes = new System.Runtime.CompilerServices.ConditionalWeakTable<Android.Graphics.Bitmap, string>();

		// A bar or QR code the image shows, as a scanner reads it ("QR_CODE: text"); transparent pixels are the background.
		private static string Code(Android.Graphics.Bitmap bitmap) => bitmap == null ? null : codes.GetValue(bitmap, b =>
		{
			var gray = new byte[b.Width * b.Height];
			for (var y = 0; y < b.Height; y++)
				for (var x = 0; x < b.Width; x++)
				{
					var pixel = b.GetPixel(x, y);
					gray[y * b.Width + x] = (uint)pixel >> 24 == 0 ? (byte)255 : (byte)(((pixel >> 16 & 0xff) + (pixel >> 8 & 0xff) + (pixel & 0xff)) / 3);
				}
			var reader = new ZXing.BarcodeReaderGeneric { Options = { PureBarcode = true, TryHarder = true } };
			var result = reader.Decode(new ZXing.RGBLuminanceSource(gray, b.Width, b.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8));
			return result == null ? null : result.BarcodeFormat + ": " + result.Text;
		});

		private static void Render(View view, StringBuilder screen, int depth)
		{
			if (!Shown(view))
				return;
			var id = IdName(view.Id);
			var prefix = new string(' ', depth * 2) + (id == null ? string.Empty : "#" + id + " ");
			switch (view)
			{
				case EditText field:
					// A field with no id and no hint shows the target that reaches it: its place in its parent ("#layout[0]").
					if (id == null && string.IsNullOrEmpty(field.Hint) && field.Parent is ViewGroup parent && IdName(parent.Id) is string place)
						prefix += $"#{place}[{parent.IndexOfChild(field)}] ";
					screen.AppendLine($"{prefix}[{field.Text}]{(string.IsNullOrEmpty(field.Hint) ? string.Empty : " (" + field.Hint + ")")}{(string.IsNullOrEmpty(field.Error) ? string.Empty : " ! " + field.Error)}{(field.Enabled ? string.Empty : " (disabled)")}");
					if (field is AutoCompleteTextView completing)
						foreach (var item in completing.DropDownItems)
							screen.AppendLine($"{new string(' ', depth * 2)}  ~ {item}");
					return;
				case CompoundButton check:
					screen.AppendLine($"{prefix}[{(check.Checked ? "x" : " ")}] {check.Text}");
					return;
				case Button button:
					screen.AppendLine($"{prefix}<{button.Text}>{(button.Enabled ? string.Empty : " (disabled)")}");
					return;
				case TextView text:
					if (text.Text.Length > 0)
						screen.AppendLine($"{prefix}\"{text.Text}\"");
					return;
				case ImageButton _:
					screen.AppendLine($"{prefix}<image>");
					return;
				case ImageView image when Code(image.ImageBitmap) is string code:
					screen.AppendLine($"{prefix}[{code}]");
					return;
				// An icon that takes taps shows by its id.
				case ImageView _ when id != null && view.HasOnClickListeners:
					screen.AppendLine($"{prefix}<image>");
					return;
				case WebView web:
					screen.AppendLine($"{prefix}web: {(web.Data != null ? Android.Text.Html.FromHtml(web.Data).ToString() : web.Url)}");
					break;
				case MapView map:
					screen.AppendLine($"{prefix}map: {string.Join(" ", map.Map.Markers.Select(m => $"({MarkerName(m)})"))}");
					if (map.Map.InfoWindow.Marker != null)
					{
						screen.AppendLine($"{prefix}  [info window] {map.Map.InfoWindow.Marker.Title} {map.Map.InfoWindow.Marker.Snippet}".TrimEnd());
						if (map.Map.InfoWindow.View != null)
							Render(map.Map.InfoWindow.View, screen, depth + 2);
					}
					break;
				case NavigationView navigation:
					foreach (var item in ((Android.Views.MenuBuilder)navigation.Menu).Items.Where(i => i.IsVisible))
						screen.AppendLine($"{prefix}- {item.Title}{(item.ActionView is TextView badge && badge.Text.Length > 0 ? $" ({badge.Text})" : string.Empty)}");
					break;
				case TabLayout tabs:
					screen.AppendLine(prefix + string.Join(" ", tabs.Tabs.Select(t => t.IsSelected ? $"|{t.Text}|" : t.Text)));
					return;
				case RecyclerView _:
				case AdapterView _:
					var list = (ViewGroup)view;
					screen.AppendLine($"{prefix}list ({list.ChildCount} items)");
					for (var i = 0; i < list.ChildCount; i++)
					{
						screen.AppendLine($"{new string(' ', depth * 2 + 2)}[{i}]");
						Render(list.GetChildAt(i), screen, depth + 2);
					}
					return;
			}
			if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					Render(group.GetChildAt(i), screen, depth);
		}
	}

	public class PhoneException : Exception
	{
		public PhoneException(string message, Exception inner = null) : base(message, inner)
		{
		}
	}
}
