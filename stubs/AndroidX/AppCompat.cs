// Stand-in for AndroidX.AppCompat (not served here): the compat activity with its action bar (the window's own or
// a toolbar set as it), compat dialogs, the compat widgets and the popup menu.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		private ActionBar actionBar;
		private bool actionBarMade;

		public AppCompatActivity()
		{
		}

		protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// The window's action bar, unless the activity's theme has none; a toolbar set as the action bar replaces it.
		public ActionBar SupportActionBar
		{
			get
			{
				if (!actionBarMade)
				{
					actionBarMade = true;
					var theme = GetType().GetCustomAttributes(typeof(ActivityAttribute), true) is ActivityAttribute[] attributes && attributes.Length > 0 && attributes[0].Theme != null
						? attributes[0].Theme
						: ActivityThread_Theme;
					actionBar = theme != null && theme.Contains("NoActionBar") ? null : new ActionBar(null);
				}
				return actionBar;
			}
		}

		private static string ActivityThread_Theme => Android.App.ActivityThread.Manifest.Theme;

		public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			actionBarMade = true;
			actionBar = toolbar == null ? null : new ActionBar(toolbar);
			if (actionBar != null && Title != null)
				actionBar.Title = Title;
		}

		protected override void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color)
		{
			base.OnTitleChanged(title, color);
			if (actionBarMade && actionBar != null)
				actionBar.Title = title?.ToString();
		}

		public bool SupportRequestWindowFeature(int featureId) => true;

		public virtual bool OnSupportNavigateUp() => false;
	}

	// The app bar: its title shows in the toolbar it wraps, or in the window's own bar.
	public class ActionBar : Java.Lang.Object
	{
		private readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
		private string title;

		internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			this.toolbar = toolbar;
		}

		public string Title
		{
			get => toolbar?.Title ?? title;
			set
			{
				title = value;
				if (toolbar != null)
					toolbar.Title = value;
			}
		}

		public bool IsShowing { get; private set; } = true;
		public bool DisplayHomeAsUp { get; private set; }
		public float Elevation { get; set; }

		public void Show()
		{
			IsShowing = true;
			if (toolbar != null)
				toolbar.Visibility = ViewStates.Visible;
		}

		public void Hide()
		{
			IsShowing = false;
			if (toolbar != null)
				toolbar.Visibility = ViewStates.Gone;
		}

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
		public void SetHomeButtonEnabled(bool enabled)
		{
		}

		public void SetDisplayShowTitleEnabled(bool showTitle)
		{
		}

		public void SetHomeAsUpIndicator(int resId)
		{
		}
	}

	public class AppCompatDialog : Android.App.Dialog
	{
		public AppCompatDialog(Context context) : base(context)
		{
		}

		public AppCompatDialog(Context context, int theme) : base(context, theme)
		{
		}
	}

	public class AlertDialog : AppCompatDialog
	{
		private readonly AlertContent content;

		internal AlertDialog(Context context, AlertContent content) : base(context)
		{
			this.content = content;
			Title = content.Title;
			SetCancelable(content.Cancelable);
			if (content.View != null)
				SetContentView(content.View);
		}

		public void SetMessage(string message) => content.Message = message;

		internal override string Message => content.Message;
		internal override System.Collections.Generic.IReadOnlyList<(string Text, Action Press)> Buttons => content.Actions(this);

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

			public AlertDialog Create() => new AlertDialog(context, content);

			public AlertDialog Show()
			{
				var dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}

	public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
	{
		public AppCompatDialogFragment()
		{
		}

		protected AppCompatDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState) => new AppCompatDialog(Activity);
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register("androidx/appcompat/widget/Toolbar")]
	public class Toolbar : ViewGroup
	{
		public Toolbar(Context context) : base(context)
		{
		}

		public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public string Title { get; set; }
		public string Subtitle { get; set; }

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(ViewGroup.LayoutParams source) : base(source)
			{
			}

			public int Gravity { get; set; }
		}
	}

	[Register("androidx/appcompat/widget/AppCompatEditText")]
	public class AppCompatEditText : Android.Widget.EditText
	{
		public AppCompatEditText(Context context) : base(context)
		{
		}

		public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public AppCompatEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		protected AppCompatEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual bool OnTextContextMenuItem(int id) => false;
	}

	[Register("androidx/appcompat/widget/AppCompatTextView")]
	public class AppCompatTextView : Android.Widget.TextView
	{
		public AppCompatTextView(Context context) : base(context)
		{
		}

		public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}
	}

	// A popup of menu items over an anchor view: it shows on the phone's screen as a list to pick from.
	public class PopupMenu : Java.Lang.Object
	{
		private readonly Context context;
		private readonly MenuBuilder menu;

		public PopupMenu(Context context, View anchor) : this(context, anchor, 0)
		{
		}

		public PopupMenu(Context context, View anchor, int gravity)
		{
			this.context = context;
			menu = new MenuBuilder(context);
		}

		public IMenu Menu => menu;
		public MenuInflater MenuInflater => new MenuInflater(context);

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public void Show()
		{
			var builder = new Android.App.AlertContent();
			var items = new System.Collections.Generic.List<IMenuItem>();
			for (var i = 0; i < menu.Size(); i++)
				if (menu.GetItem(i).IsVisible)
					items.Add(menu.GetItem(i));
			builder.Items = items.ConvertAll(i => i.Title);
			builder.ItemHandler = (sender, e) => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, items[e.Which]));
			new Android.App.AlertDialog(context, builder).Show();
		}

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs(bool handled, IMenuItem item)
			{
				Handled = handled;
				Item = item;
			}

			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}
	}
}
