// Stand-in for Mono.Android's Android.Views (not served here). Views keep their state and fire their events when
// the phone's host taps, types or presses keys; there is no measuring or drawing. The inflater builds a view tree
// from a layout XML that a part ships.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		FillHorizontal = 7,
		CenterVertical = 16,
		Top = 48,
		Bottom = 80,
		Center = 17,
		Start = 8388611,
		End = 8388613,
	}

	public enum FocusSearchDirection
	{
		Backward = 1,
		Forward = 2,
	}

	public enum OverScrollMode
	{
		Always = 0,
		IfContentScrolls = 1,
		Never = 2,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public interface IViewParent : IJavaObject
	{
	}

	public interface IViewManager : IJavaObject
	{
	}

	public class View : Java.Lang.Object
	{
		private const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
		private ViewStates visibility;
		private ViewTreeObserver viewTreeObserver;

		public View(Context context)
		{
			Context = context;
		}

		public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		// Reads the attributes every view takes from its layout: id, tag, visibility, enabled, content description.
		public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
		{
			if (attrs == null)
				return;
			Attributes = attrs;
			var id = attrs.GetAttributeValue(AndroidNamespace, "id");
			if (id != null && id.Contains("/"))
				Id = Android.Content.Res.ResourceTable.GetId("id", id.Substring(id.IndexOf('/') + 1));
			Tag = Android.Content.Res.ResourceTable.Resolve(attrs.GetAttributeValue(AndroidNamespace, "tag"));
			ContentDescription = Android.Content.Res.ResourceTable.Resolve(attrs.GetAttributeValue(AndroidNamespace, "contentDescription"));
			switch (attrs.GetAttributeValue(AndroidNamespace, "visibility"))
			{
				case "gone":
					visibility = ViewStates.Gone;
					break;
				case "invisible":
					visibility = ViewStates.Invisible;
					break;
			}
			if (attrs.GetAttributeValue(AndroidNamespace, "enabled") == "false")
				Enabled = false;
		}

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// The attributes the view was inflated with, for bindings and tools that read them after inflation.
		public IAttributeSet Attributes { get; internal set; }

		public Context Context { get; internal set; }
		public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
		public virtual int Id { get; set; }
		public virtual Java.Lang.Object Tag { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual string ContentDescription { get; set; }
		public float Alpha { get; set; } = 1;
		public float Elevation { get; set; }
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public bool Focusable { get; set; } = true;
		public bool FocusableInTouchMode { get; set; }
		public bool Clickable { get; set; }
		public virtual bool Selected { get; set; }
		public Drawable Background { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public virtual ViewStates Visibility
		{
			get => visibility;
			set => visibility = value;
		}

		public View RootView
		{
			get
			{
				var view = this;
				while (view.Parent is View parent)
					view = parent;
				return view;
			}
		}

		// Shown when it and every parent up to the window are visible.
		public bool IsShown => Visibility == ViewStates.Visible && (Parent == null ? IsAttachedToWindow : Parent is View parent && parent.IsShown);

		public bool IsAttachedToWindow => RootView is Window.DecorViewLayout;

		public Window.Token WindowToken => IsAttachedToWindow ? ((Window.DecorViewLayout)RootView).Window.WindowToken : null;

		public bool HasFocus => IsFocused || (this is ViewGroup group && group.Children.Any(c => c.HasFocus));

		public bool IsFocused => (RootView as Window.DecorViewLayout)?.Window.Focused == this;

		public ViewTreeObserver ViewTreeObserver => viewTreeObserver ?? (viewTreeObserver = new ViewTreeObserver());

		public View.IOnFocusChangeListener FocusChangeListener { get; private set; }

		public virtual View.IOnFocusChangeListener OnFocusChangeListener
		{
			get => FocusChangeListener;
			set => FocusChangeListener = value;
		}

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;

		private IOnClickListener clickListener;
		private IOnTouchListener touchListener;

		public void SetOnClickListener(IOnClickListener listener) => clickListener = listener;
		public bool HasOnClickListeners => Click != null || clickListener != null;
		public void SetOnTouchListener(IOnTouchListener listener) => touchListener = listener;
		public void SetOnFocusChangeListener(IOnFocusChangeListener listener) => OnFocusChangeListener = listener;

		// A tap: the touch goes to the view first; if nothing consumed it, a click follows.
		public virtual bool PerformClick()
		{
			if (!Enabled)
				return false;
			var handled = HasOnClickListeners;
			Click?.Invoke(this, EventArgs.Empty);
			clickListener?.OnClick(this);
			return handled;
		}

		public virtual bool PerformLongClick()
		{
			var args = new LongClickEventArgs(true);
			LongClick?.Invoke(this, args);
			return LongClick != null && args.Handled;
		}

		internal bool DispatchTouch(MotionEvent e)
		{
			if (touchListener != null && touchListener.OnTouch(this, e))
				return true;
			if (Touch != null)
			{
				var args = new TouchEventArgs(true, e);
				Touch(this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent(e);
		}

		internal bool DispatchKey(KeyEvent e)
		{
			if (KeyPress == null)
				return false;
			var args = new KeyEventArgs(true, e.KeyCode, e);
			KeyPress(this, args);
			return args.Handled;
		}

		public virtual bool OnTouchEvent(MotionEvent e) => false;

		public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

		public View FindViewById(int id) => id == 0 || id == -1 ? null : FindViewTraversal(v => v.Id == id);

		public View FindViewWithTag(Java.Lang.Object tag) => FindViewTraversal(v => Equals(v.Tag, tag));

		internal virtual View FindViewTraversal(Func<View, bool> match) => match(this) ? this : null;

		public bool RequestFocus() => RequestFocus(FocusSearchDirection.Forward);

		public virtual bool RequestFocus(FocusSearchDirection direction)
		{
			if (!Focusable || Visibility != ViewStates.Visible || !(RootView is Window.DecorViewLayout decor))
				return false;
			decor.Window.SetFocus(this);
			return true;
		}

		public virtual void ClearFocus()
		{
			if (IsFocused)
				((Window.DecorViewLayout)RootView).Window.SetFocus(null);
		}

		internal void OnFocusChanged(bool hasFocus)
		{
			FocusChange?.Invoke(this, new FocusChangeEventArgs(true, hasFocus));
			OnFocusChangeListener?.OnFocusChange(this, hasFocus);
		}

		// The next focusable text field after this one in the window, in layout order.
		public View FocusSearch(FocusSearchDirection direction)
		{
			var all = new List<View>();
			RootView.Collect(all);
			var fields = all.Where(v => v == this || (v.Focusable && v.IsShown && v is Android.Widget.EditText)).ToList();
			var index = fields.IndexOf(this) + (direction == FocusSearchDirection.Forward ? 1 : -1);
			return index >= 0 && index < fields.Count ? fields[index] : null;
		}

		internal virtual void Collect(List<View> views) => views.Add(this);

		public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
		public void SetBackgroundResource(int resid) => Background = Resources.GetDrawable(resid);
		public void SetBackgroundDrawable(Drawable background) => Background = background;

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public float GetX() => Left + TranslationX;
		public float GetY() => Top + TranslationY;

		// The window fills the phone's screen.
		public void GetWindowVisibleDisplayFrame(Rect outRect)
		{
			var metrics = Resources.DisplayMetrics;
			outRect.Left = 0;
			outRect.Top = 0;
			outRect.Right = metrics.WidthPixels;
			outRect.Bottom = metrics.HeightPixels;
		}

		// No animation runs here: an animation starts and ends at once.
		public void StartAnimation(Android.Views.Animations.Animation animation) => animation?.Run(this);

		public void ClearAnimation()
		{
		}

		public bool Post(Action action) => new Android.OS.Handler().Post(action);

		public bool PostDelayed(Action action, long delayMillis) => new Android.OS.Handler().PostDelayed(action, delayMillis);

		public void Invalidate()
		{
		}

		public void RequestLayout()
		{
		}

		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
			SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		protected virtual void OnAttachedToWindow()
		{
		}

		protected virtual void OnDetachedFromWindow()
		{
		}

		internal void DispatchAttached(bool attached)
		{
			if (attached)
				OnAttachedToWindow();
			else
				OnDetachedFromWindow();
			if (this is ViewGroup group)
				foreach (var child in group.Children.ToList())
					child.DispatchAttached(attached);
		}

		protected virtual void OnDraw(Canvas canvas)
		{
		}

		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick(View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch(View v, MotionEvent e);
		}

		public interface IOnFocusChangeListener : IJavaObject
		{
			void OnFocusChange(View v, bool hasFocus);
		}

		public static class MeasureSpec
		{
			public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs(bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }
			public bool HasFocus { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
			{
				Handled = handled;
				KeyCode = keyCode;
				Event = e;
			}

			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}
	}

	public class ViewGroup : View, IViewParent, IViewManager
	{
		private readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal IReadOnlyList<View> Children => children;

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

		public int IndexOfChild(View child) => children.IndexOf(child);

		public virtual void AddView(View child) => AddView(child, -1);

		public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);

		public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

		public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

		public virtual void AddView(View child, int index, LayoutParams @params)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.LayoutParameters = @params ?? child.LayoutParameters;
			child.Parent = this;
			children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
			if (IsAttachedToWindow)
				child.DispatchAttached(true);
		}

		public virtual void RemoveView(View view)
		{
			if (view == null || !children.Contains(view))
				return;
			var attached = view.IsAttachedToWindow;
			view.ClearFocus();
			children.Remove(view);
			view.Parent = null;
			if (attached)
				view.DispatchAttached(false);
		}

		public void RemoveViewAt(int index) => RemoveView(GetChildAt(index));

		public virtual void RemoveAllViews()
		{
			foreach (var child in children.ToList())
				RemoveView(child);
		}

		internal override View FindViewTraversal(Func<View, bool> match)
		{
			if (match(this))
				return this;
			foreach (var child in children.ToList())
			{
				var found = child.FindViewTraversal(match);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override void Collect(List<View> views)
		{
			views.Add(this);
			foreach (var child in children.ToList())
				child.Collect(views);
		}

		protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
		{
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
			{
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height)
			{
			}

			public MarginLayoutParams(LayoutParams source) : base(source)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper() : base(null)
		{
		}

		public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext)
		{
		}

		protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;

		public bool IsAlive => true;

		internal void DispatchGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
	}

	public enum Keycode
	{
		Back = 4,
		Enter = 66,
		Del = 67,
		Menu = 82,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public class MotionEvent : Java.Lang.Object
	{
		private float x;
		private float y;

		internal MotionEvent(MotionEventActions action, float x, float y)
		{
			Action = action;
			this.x = x;
			this.y = y;
		}

		public MotionEventActions Action { get; }
		public MotionEventActions ActionMasked => Action;
		public float GetX() => x;
		public float GetY() => y;
		public float RawX => x;
		public float RawY => y;

		public void SetLocation(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
	}
}
