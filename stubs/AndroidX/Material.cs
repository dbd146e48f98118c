// Stand-in for Google's Material components (not served here): app bar, bottom sheets, the floating button, the
// navigation drawer's menu, tabs and text fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.AppBar
{
	[Register("com/google/android/material/appbar/AppBarLayout")]
	public class AppBarLayout : LinearLayout
	{
		public AppBarLayout(Context context) : base(context)
		{
		}

		public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}

namespace Google.Android.Material.BottomSheet
{
	// A sheet's state: hidden, collapsed (peeking), half or fully expanded; a hidden sheet is off the screen.
	public class BottomSheetBehavior : AndroidX.CoordinatorLayout.Widget.CoordinatorLayout.Behavior
	{
		public const int StateDragging = 1;
		public const int StateSettling = 2;
		public const int StateExpanded = 3;
		public const int StateCollapsed = 4;
		public const int StateHidden = 5;
		public const int StateHalfExpanded = 6;

		private static readonly ConditionalWeakTable<View, BottomSheetBehavior> Sheets = new ConditionalWeakTable<View, BottomSheetBehavior>();
		private readonly List<BottomSheetCallback> callbacks = new List<BottomSheetCallback>();
		private readonly View sheet;
		private int state = StateCollapsed;

		private BottomSheetBehavior(View sheet)
		{
			this.sheet = sheet;
		}

		public static BottomSheetBehavior From(View view) => Sheets.GetValue(view, v => new BottomSheetBehavior(v));

		internal static bool IsHidden(View view) => Sheets.TryGetValue(view, out var behavior) && behavior.state == StateHidden;

		public bool Hideable { get; set; }
		public bool FitToContents { get; set; } = true;
		public float HalfExpandedRatio { get; set; } = 0.5f;
		public int PeekHeight { get; private set; }

		public int State
		{
			get => state;
			set
			{
				if (state == value)
					return;
				state = value;
				foreach (var callback in callbacks.ToList())
					callback.OnStateChanged(sheet, value);
			}
		}

		public void SetPeekHeight(int peekHeight, bool animate) => PeekHeight = peekHeight;

		public void AddBottomSheetCallback(BottomSheetCallback callback) => callbacks.Add(callback);

		public void RemoveBottomSheetCallback(BottomSheetCallback callback) => callbacks.Remove(callback);

		public void SetBottomSheetCallback(BottomSheetCallback callback)
		{
			callbacks.Clear();
			if (callback != null)
				callbacks.Add(callback);
		}

		public abstract class BottomSheetCallback : Java.Lang.Object
		{
			public abstract void OnSlide(View bottomSheet, float slideOffset);
			public abstract void OnStateChanged(View bottomSheet, int newState);
		}
	}
}

namespace Google.Android.Material.FloatingActionButton
{
	[Register("com/google/android/material/floatingactionbutton/FloatingActionButton")]
	public class FloatingActionButton : ImageButton
	{
		public FloatingActionButton(Context context) : base(context)
		{
		}

		public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}

namespace Google.Android.Material.Navigation
{
	// The drawer's menu: the phone taps its items by title.
	[Register("com/google/android/material/navigation/NavigationView")]
	public class NavigationView : FrameLayout
	{
		private readonly MenuBuilder menu;
		private IOnNavigationItemSelectedListener listener;

		public NavigationView(Context context) : this(context, null)
		{
		}

		public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			menu = new MenuBuilder(context);
		}

		public IMenu Menu => menu;
		public global::Android.Content.Res.ColorStateList ItemIconTintList { get; set; }

		public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

		public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

		internal bool Select(IMenuItem item)
		{
			if (listener != null)
				return listener.OnNavigationItemSelected(item);
			var args = new NavigationItemSelectedEventArgs(false, item);
			NavigationItemSelected?.Invoke(this, args);
			return args.Handled;
		}

		public interface IOnNavigationItemSelectedListener : IJavaObject
		{
			bool OnNavigationItemSelected(IMenuItem menuItem);
		}

		public class NavigationItemSelectedEventArgs : EventArgs
		{
			public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem)
			{
				Handled = handled;
				MenuItem = menuItem;
			}

			public bool Handled { get; set; }
			public IMenuItem MenuItem { get; }
		}
	}
}

namespace Google.Android.Material.Tabs
{
	// Tabs over pages: selecting a tab selects the linked pager's page and the other way round.
	[Register("com/google/android/material/tabs/TabLayout")]
	public class TabLayout : HorizontalScrollView
	{
		private readonly List<Tab> tabs = new List<Tab>();
		private AndroidX.ViewPager.Widget.ViewPager pager;
		private int selected = -1;

		public TabLayout(Context context) : base(context)
		{
		}

		public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<TabSelectedEventArgs> TabSelected;
		public event EventHandler<TabUnselectedEventArgs> TabUnselected;
		public event EventHandler<TabReselectedEventArgs> TabReselected;

		public int TabCount => tabs.Count;
		public int SelectedTabPosition => selected;
		internal IReadOnlyList<Tab> Tabs => tabs;

		public Tab NewTab() => new Tab(this);

		public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

		public void AddTab(Tab tab)
		{
			tabs.Add(tab);
			if (selected < 0)
				SelectTab(tab);
		}

		public void RemoveAllTabs()
		{
			tabs.Clear();
			selected = -1;
		}

		public void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager)
		{
			pager = viewPager;
			RemoveAllTabs();
			if (viewPager?.Adapter == null)
				return;
			for (var i = 0; i < viewPager.Adapter.Count; i++)
				AddTab(NewTab().SetText(viewPager.Adapter.GetPageTitleFormatted(i)?.ToString()));
			SelectTab(GetTabAt(viewPager.CurrentItem));
			viewPager.PageSelected += (sender, e) => SelectTab(GetTabAt(e.Position));
		}

		internal void SelectTab(Tab tab)
		{
			var index = tabs.IndexOf(tab);
			if (index < 0)
				return;
			if (index == selected)
			{
				TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
				return;
			}
			var old = GetTabAt(selected);
			selected = index;
			if (old != null)
				TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
			TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
			if (pager != null && pager.CurrentItem != index)
				pager.CurrentItem = index;
		}

		public class Tab : Java.Lang.Object
		{
			private readonly TabLayout parent;

			internal Tab(TabLayout parent)
			{
				this.parent = parent;
			}

			public string Text { get; private set; }
			public Java.Lang.Object Tag { get; set; }
			public int Position => parent.tabs.IndexOf(this);
			public bool IsSelected => parent.selected == Position;

			public Tab SetText(string text)
			{
				Text = text;
				return this;
			}

			public void Select() => parent.SelectTab(this);
		}

		public class TabSelectedEventArgs : EventArgs
		{
			public TabSelectedEventArgs(Tab tab)
			{
				Tab = tab;
			}

			public Tab Tab { get; }
		}

		public class TabUnselectedEventArgs : EventArgs
		{
			public TabUnselectedEventArgs(Tab tab)
			{
				Tab = tab;
			}

			public Tab Tab { get; }
		}

		public class TabReselectedEventArgs : EventArgs
		{
			public TabReselectedEventArgs(Tab tab)
			{
				Tab = tab;
			}

			public Tab Tab { get; }
		}
	}
}

namespace Google.Android.Material.TextField
{
	[Register("com/google/android/material/textfield/TextInputEditText")]
	public class TextInputEditText : AndroidX.AppCompat.Widget.AppCompatEditText
	{
		public TextInputEditText(Context context) : base(context)
		{
		}

		public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	// A text field's frame: its hint and error belong to the field inside it.
	[Register("com/google/android/material/textfield/TextInputLayout")]
	public class TextInputLayout : LinearLayout
	{
		public TextInputLayout(Context context) : base(context)
		{
		}

		public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Hint = global::Android.Content.Res.ResourceTable.Resolve(attrs?.GetAttributeValue("http://schemas.android.com/apk/res/android", "hint"));
		}

		public EditText EditText
		{
			get
			{
				var views = new List<View>();
				Collect(views);
				return views.OfType<EditText>().FirstOrDefault();
			}
		}

		public string Hint { get; set; }
		public string Error { get; set; }
		public bool ErrorEnabled { get; set; }
		public bool HintEnabled { get; set; } = true;
	}
}
