// Stand-in for Mono.Android's Android.Views windows, menus and inflater, Android.Views.InputMethods and
// Android.Views.Animations (not served here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
		Fullscreen = 0x400,
		TranslucentStatus = 0x4000000,
		DrawsSystemBarBackgrounds = unchecked((int)0x80000000),
	}

	public enum WindowFeatures
	{
		NoTitle = 1,
	}

	[Flags]
	public enum SoftInput
	{
		StateVisible = 4,
		AdjustResize = 16,
		AdjustPan = 32,
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
		{
		}

		public GravityFlags Gravity { get; set; }
		public float ScreenBrightness { get; set; } = -1;
		public int WindowAnimations { get; set; }
		public WindowManagerFlags Flags { get; set; }
		public SoftInput SoftInputMode { get; set; }

		public int CopyFrom(WindowManagerLayoutParams o)
		{
			Width = o.Width;
			Height = o.Height;
			Gravity = o.Gravity;
			ScreenBrightness = o.ScreenBrightness;
			WindowAnimations = o.WindowAnimations;
			Flags = o.Flags;
			SoftInputMode = o.SoftInputMode;
			return 0;
		}
	}

	// A window on the phone's screen (an activity's or a dialog's): its decor view holds the content.
	public class Window : Java.Lang.Object
	{
		public Window(Context context)
		{
			Context = context;
			var decor = new DecorViewLayout(context, this);
			decor.AddView(new FrameLayout(context) { Id = Android.Resource.Id.Content });
			DecorView = decor;
		}

		public Context Context { get; }
		public View DecorView { get; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
		internal Token WindowToken { get; } = new Token();
		internal View Focused { get; private set; }
		public View CurrentFocus => Focused;
		internal ViewGroup Content => DecorView.FindViewById<ViewGroup>(Android.Resource.Id.Content);

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
		public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
		public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
		public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;
		public void SetBackgroundDrawable(Drawable drawable) => DecorView.Background = drawable;
		public void SetStatusBarColor(Color color)
		{
		}

		public void SetLayout(int width, int height)
		{
			Attributes.Width = width;
			Attributes.Height = height;
		}

		public View FindViewById(int id) => DecorView.FindViewById(id);

		internal void SetContentView(View view)
		{
			Content.RemoveAllViews();
			if (view != null)
				Content.AddView(view);
		}

		internal void SetFocus(View view)
		{
			if (Focused == view)
				return;
			var previous = Focused;
			Focused = view;
			previous?.OnFocusChanged(false);
			view?.OnFocusChanged(true);
		}

		public sealed class Token : Java.Lang.Object
		{
		}

		internal sealed class DecorViewLayout : FrameLayout
		{
			public DecorViewLayout(Context context, Window window) : base(context)
			{
				Window = window;
			}

			public Window Window { get; }
		}
	}

	public class Display : Java.Lang.Object
	{
		public void GetSize(Point outSize)
		{
			var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
			outSize.X = metrics.WidthPixels;
			outSize.Y = metrics.HeightPixels;
		}

		public void GetMetrics(DisplayMetrics outMetrics)
		{
			var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
			outMetrics.Density = metrics.Density;
			outMetrics.WidthPixels = metrics.WidthPixels;
			outMetrics.HeightPixels = metrics.HeightPixels;
		}
	}

	public interface IWindowManager : IViewManager
	{
		Display DefaultDisplay { get; }
	}

	internal sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}

	public enum ShowAsAction
	{
		Never = 0,
		IfRoom = 1,
		Always = 2,
	}

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		int GroupId { get; }
		string Title { get; }
		bool IsVisible { get; }
		bool IsEnabled { get; }
		bool IsChecked { get; }
		View ActionView { get; }
		IMenuItem SetTitle(string title);
		IMenuItem SetTitle(int title);
		IMenuItem SetIcon(int iconRes);
		IMenuItem SetIcon(Drawable icon);
		IMenuItem SetVisible(bool visible);
		IMenuItem SetEnabled(bool enabled);
		IMenuItem SetChecked(bool @checked);
		IMenuItem SetActionView(View view);
		IMenuItem SetActionView(int resId);
		void SetShowAsAction(ShowAsAction actionEnum);
	}

	public interface IMenu : IJavaObject
	{
		int Size();
		IMenuItem GetItem(int index);
		IMenuItem Add(string title);
		IMenuItem Add(int groupId, int itemId, int order, string title);
		IMenuItem FindItem(int id);
		void RemoveItem(int id);
		void Clear();
	}

	// A menu as the phone shows it: its items in order.
	internal sealed class MenuBuilder : Java.Lang.Object, IMenu
	{
		private readonly List<MenuItemImpl> items = new List<MenuItemImpl>();
		private readonly Context context;

		public MenuBuilder(Context context)
		{
			this.context = context;
		}

		internal IReadOnlyList<MenuItemImpl> Items => items;

		public int Size() => items.Count;
		public IMenuItem GetItem(int index) => items[index];
		public IMenuItem Add(string title) => Add(0, 0, 0, title);

		public IMenuItem Add(int groupId, int itemId, int order, string title)
		{
			var item = new MenuItemImpl(context, groupId, itemId, title);
			items.Add(item);
			return item;
		}

		public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
		public void RemoveItem(int id) => items.RemoveAll(i => i.ItemId == id);
		public void Clear() => items.Clear();
	}

	internal sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
	{
		private readonly Context context;

		public MenuItemImpl(Context context, int groupId, int itemId, string title)
		{
			this.context = context;
			GroupId = groupId;
			ItemId = itemId;
			Title = title;
		}

		public int ItemId { get; }
		public int GroupId { get; }
		public string Title { get; private set; }
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public bool IsChecked { get; private set; }
		public View ActionView { get; private set; }
		public int IconResource { get; private set; }

		public IMenuItem SetTitle(string title)
		{
			Title = title;
			return this;
		}

		public IMenuItem SetTitle(int title) => SetTitle(context.Resources.GetString(title));

		public IMenuItem SetIcon(int iconRes)
		{
			IconResource = iconRes;
			return this;
		}

		public IMenuItem SetIcon(Drawable icon) => this;

		public IMenuItem SetVisible(bool visible)
		{
			IsVisible = visible;
			return this;
		}

		public IMenuItem SetEnabled(bool enabled)
		{
			IsEnabled = enabled;
			return this;
		}

		public IMenuItem SetChecked(bool @checked)
		{
			IsChecked = @checked;
			return this;
		}

		public IMenuItem SetActionView(View view)
		{
			ActionView = view;
			return this;
		}

		public IMenuItem SetActionView(int resId) => SetActionView(LayoutInflater.From(context).Inflate(resId, null));

		public void SetShowAsAction(ShowAsAction actionEnum)
		{
		}
	}

	// Reads a menu XML: each <item> with its id, title, visibility and icon.
	public class MenuInflater : Java.Lang.Object
	{
		private const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
		private readonly Context context;

		public MenuInflater(Context context)
		{
			this.context = context;
		}

		public void Inflate(int menuRes, IMenu menu)
		{
			XNamespace android = AndroidNamespace;
			foreach (var element in ResourceTable.File(menuRes, "Menu").Root.Descendants("item"))
			{
				var id = (string)element.Attribute(android + "id");
				var item = menu.Add(0, id == null ? 0 : ResourceTable.GetId("id", id.Substring(id.IndexOf('/') + 1)), 0, ResourceTable.Resolve((string)element.Attribute(android + "title")));
				if ((string)element.Attribute(android + "visible") == "false")
					item.SetVisible(false);
			}
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		internal const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
		private static readonly string[] WidgetNamespaces = { "Android.Widget", "Android.Views", "Android.Webkit" };
		private static readonly Dictionary<string, Type> TypeByName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		protected LayoutInflater(Context context)
		{
			Context = context;
		}

		protected LayoutInflater(LayoutInflater original, Context newContext) : this(newContext)
		{
		}

		public Context Context { get; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		public static LayoutInflater FromContext(Context context) => From(context);

		public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(this, newContext);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			// The platform's own item layouts (simple_list_item_1 and its kind): one text view, android:id/text1.
			if (resource >> 24 == 0x01)
			{
				var item = new Android.Widget.TextView(Context) { Id = Android.Resource.Id.Text1 };
				if (root == null || !attachToRoot)
					return item;
				root.AddView(item);
				return root;
			}
			var layout = ResourceTable.File(resource, "Layout").Root;
			if (layout.Name.LocalName == "merge")
			{
				if (root == null || !attachToRoot)
					throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				InflateChildren(layout, root);
				return root;
			}
			var view = CreateView(root, layout);
			// As the root's GenerateLayoutParams would give them: the layout's width and height (a dimension counts as wrap_content).
			if (root != null)
				view.LayoutParameters ??= new ViewGroup.LayoutParams(LayoutSize(layout, "layout_width"), LayoutSize(layout, "layout_height"));
			if (root != null && attachToRoot)
			{
				root.AddView(view);
				return root;
			}
			return view;
		}

		private static int LayoutSize(XElement element, string name) =>
			(string)element.Attribute(XName.Get(name, AndroidNamespace)) is "match_parent" or "fill_parent" ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent;

		private View CreateView(ViewGroup parent, XElement element)
		{
			if (element.Name.LocalName == "include")
			{
				var layout = (string)element.Attribute("layout");
				var included = Inflate(ResourceTable.GetId("layout", layout.Substring(layout.IndexOf('/') + 1)), parent, false);
				var id = (string)element.Attribute(XName.Get("id", AndroidNamespace));
				if (id != null)
					included.Id = ResourceTable.GetId("id", id.Substring(id.IndexOf('/') + 1));
				return included;
			}
			var attrs = new XmlAttributeSet(element);
			var name = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
			var view = OnCreateView(parent, name, attrs);
			view.Attributes = attrs;
			if (view is ViewGroup group)
				InflateChildren(element, group);
			return view;
		}

		private void InflateChildren(XElement element, ViewGroup parent)
		{
			foreach (var child in element.Elements())
				parent.AddView(CreateView(parent, child));
			(parent as IInflateFinished)?.OnFinishInflate();
		}

		// Builds the view an element names: a framework widget by its short name, any other view by its full name
		// (the .NET name, or the Java name it is registered under).
		protected virtual View OnCreateView(View parent, string name, IAttributeSet attrs)
		{
			var type = FindViewType(name) ?? throw new InflateException($"Binary XML file: Error inflating class {name}");
			var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
			if (withAttrs != null)
				return (View)Invoke(() => withAttrs.Invoke(new object[] { Context, attrs }));
			var plain = type.GetConstructor(new[] { typeof(Context) }) ?? throw new InflateException($"Binary XML file: {name} has no (Context, IAttributeSet) constructor");
			return (View)Invoke(() => plain.Invoke(new object[] { Context }));
		}

		private static object Invoke(Func<object> create)
		{
			try
			{
				return create();
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static Type FindViewType(string name)
		{
			lock (TypeByName)
			{
				if (TypeByName.TryGetValue(name, out var known))
					return known;
				var candidates = name.Contains(".") ? new[] { name } : WidgetNamespaces.Select(n => n + "." + name).ToArray();
				var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
					.SelectMany(a =>
					{
						try
						{
							return a.GetTypes();
						}
						catch (System.Reflection.ReflectionTypeLoadException e)
						{
							return e.Types.Where(t => t != null).ToArray();
						}
					})
					.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
					.FirstOrDefault(t => candidates.Any(c => string.Equals(t.FullName, c, StringComparison.OrdinalIgnoreCase)
						|| string.Equals((t.GetCustomAttributes(typeof(RegisterAttribute), false).FirstOrDefault() as RegisterAttribute)?.Name?.Replace('/', '.'), c, StringComparison.OrdinalIgnoreCase)));
				TypeByName[name] = type;
				return type;
			}
		}

		// The attributes of one layout element, by name.
		private sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			private readonly List<XAttribute> attributes;

			public XmlAttributeSet(XElement element)
			{
				attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
			}

			public int AttributeCount => attributes.Count;
			public string GetAttributeName(int index) => attributes[index].Name.LocalName;
			public string GetAttributeValue(int index) => attributes[index].Value;

			public string GetAttributeValue(string namespaceUri, string name) =>
				attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
		}
	}

	// A view group that wants to know when its inflated children are in place.
	internal interface IInflateFinished
	{
		void OnFinishInflate();
	}

	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException(string message) : base(message)
		{
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Flags]
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2,
	}

	public enum ImeAction
	{
		Unspecified = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
	}

	// The phone's keyboard: shown or hidden.
	public class InputMethodManager : Java.Lang.Object
	{
		internal static readonly InputMethodManager Instance = new InputMethodManager();

		public bool IsKeyboardShown { get; private set; }

		public bool HideSoftInputFromWindow(Window.Token windowToken, HideSoftInputFlags flags)
		{
			var wasShown = IsKeyboardShown;
			IsKeyboardShown = false;
			return wasShown;
		}

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			IsKeyboardShown = true;
			return true;
		}

		public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsKeyboardShown = !IsKeyboardShown;
	}
}

namespace Android.Views.Animations
{
	public interface IInterpolator : IJavaObject
	{
	}

	public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
	}

	// Runs at once: it starts and ends when started.
	public class Animation : Java.Lang.Object
	{
		private IAnimationListener listener;

		public long Duration { get; set; }
		public bool FillAfter { get; set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		public void SetAnimationListener(IAnimationListener listener) => this.listener = listener;

		internal void Run(View view)
		{
			AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
			listener?.OnAnimationStart(this);
			Apply(view);
			AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
			listener?.OnAnimationEnd(this);
		}

		internal virtual void Apply(View view)
		{
		}

		public interface IAnimationListener : IJavaObject
		{
			void OnAnimationStart(Animation animation);
			void OnAnimationEnd(Animation animation);
			void OnAnimationRepeat(Animation animation);
		}

		public class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs(Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs(Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}
	}

	public class AlphaAnimation : Animation
	{
		private readonly float toAlpha;

		public AlphaAnimation(float fromAlpha, float toAlpha)
		{
			this.toAlpha = toAlpha;
		}

		internal override void Apply(View view)
		{
			if (FillAfter)
				view.Alpha = toAlpha;
		}
	}
}
