// Stand-in for AndroidX Core, CardView, ConstraintLayout, CoordinatorLayout, DrawerLayout, SwipeRefreshLayout,
// ViewPager and the fragment pager adapters (not served here).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		// The phone grants every permission the app asks for.
		public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;

		public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);

		public static Color GetColor(Context context, int id) => new Color(context.Resources.GetColor(id));
	}
}

namespace AndroidX.Core.App
{
	public static class NotificationCompat
	{
		public abstract class Style : Java.Lang.Object
		{
			internal string Text;
		}

		public class BigTextStyle : Style
		{
			public BigTextStyle BigText(string text)
			{
				Text = text;
				return this;
			}
		}

		public class BigPictureStyle : Style
		{
			public BigPictureStyle BigPicture(Bitmap picture) => this;
		}

		public class Builder : Java.Lang.Object
		{
			private readonly Notification notification = new Notification();

			public Builder(Context context, string channelId)
			{
				notification.ChannelId = channelId;
			}

			public Builder SetContentTitle(string title)
			{
				notification.Title = title;
				return this;
			}

			public Builder SetContentText(string text)
			{
				notification.Text = text;
				return this;
			}

			public Builder SetStyle(Style style)
			{
				if (style?.Text != null)
					notification.Text = style.Text;
				return this;
			}

			public Builder SetContentIntent(PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetAutoCancel(bool autoCancel)
			{
				notification.AutoCancel = autoCancel;
				return this;
			}

			public Builder SetChannelId(string channelId)
			{
				notification.ChannelId = channelId;
				return this;
			}

			public Builder SetSmallIcon(int icon) => this;
			public Builder SetLargeIcon(Bitmap icon) => this;
			public Builder SetColor(int argb) => this;
			public Builder SetSound(Android.Net.Uri sound) => this;

			public Notification Build() => notification;
		}
	}

	public class NotificationManagerCompat : Java.Lang.Object
	{
		private NotificationManagerCompat()
		{
		}

		public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

		public bool AreNotificationsEnabled() => true;
	}

	public static class ShareCompat
	{
		// Shares text through the phone's chooser: it shows what would be shared.
		public class IntentBuilder : Java.Lang.Object
		{
			private readonly Context context;
			private string type;
			private string text;
			private string title;

			private IntentBuilder(Context context)
			{
				this.context = context;
			}

			public static IntentBuilder From(Android.App.Activity launchingActivity) => new IntentBuilder(launchingActivity);

			public IntentBuilder SetType(string mimeType)
			{
				type = mimeType;
				return this;
			}

			public IntentBuilder SetText(string value)
			{
				text = value;
				return this;
			}

			public IntentBuilder SetChooserTitle(string value)
			{
				title = value;
				return this;
			}

			public void StartChooser() =>
				Toast.MakeText(context, $"{title}: {text}", ToastLength.Short).Show();
		}
	}
}

namespace AndroidX.Core.Text
{
	public static class HtmlCompat
	{
		public const int FromHtmlModeCompact = 63;
		public const int FromHtmlModeLegacy = 0;

		public static ISpanned FromHtml(string source, int flags) => Html.FromHtml(source, (FromHtmlOptions)flags);
	}
}

namespace AndroidX.Core.View
{
	public static class GravityCompat
	{
		public const int Start = 8388611;
		public const int End = 8388613;
	}

	public static class ViewCompat
	{
		public static void SetTransitionName(Android.Views.View view, string transitionName)
		{
		}
	}
}

namespace AndroidX.Core.Widget
{
	[Register("androidx/core/widget/NestedScrollView")]
	public class NestedScrollView : FrameLayout
	{
		public NestedScrollView(Context context) : base(context)
		{
		}

		public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public int ScrollY { get; private set; }

		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public void ScrollTo(int x, int y)
		{
			var old = ScrollY;
			ScrollY = y;
			ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, x, y, 0, old));
		}

		public class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs(NestedScrollView v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
			{
				V = v;
				ScrollX = scrollX;
				ScrollY = scrollY;
				OldScrollX = oldScrollX;
				OldScrollY = oldScrollY;
			}

			public NestedScrollView V { get; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}
	}
}

namespace AndroidX.CardView.Widget
{
	[Register("androidx/cardview/widget/CardView")]
	public class CardView : FrameLayout
	{
		public CardView(Context context) : base(context)
		{
		}

		public CardView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
		public Color CardBackgroundColor { get; private set; }

		public void SetCardBackgroundColor(Color color) => CardBackgroundColor = color;
	}
}

namespace AndroidX.ConstraintLayout.Widget
{
	[Register("androidx/constraintlayout/widget/ConstraintLayout")]
	public class ConstraintLayout : ViewGroup
	{
		public ConstraintLayout(Context context) : base(context)
		{
		}

		public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public const int ParentId = 0;

			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public int TopToTop { get; set; } = -1;
			public int BottomToBottom { get; set; } = -1;
			public int StartToStart { get; set; } = -1;
			public int EndToEnd { get; set; } = -1;
		}
	}
}

namespace AndroidX.CoordinatorLayout.Widget
{
	[Register("androidx/coordinatorlayout/widget/CoordinatorLayout")]
	public class CoordinatorLayout : ViewGroup
	{
		public CoordinatorLayout(Context context) : base(context)
		{
		}

		public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public int Gravity { get; set; }
			public int AnchorGravity { get; set; }
			public Behavior Behavior { get; set; }
		}

		public abstract class Behavior : Java.Lang.Object
		{
		}
	}
}

namespace AndroidX.DrawerLayout.Widget
{
	// The side drawer: its first child is the content, a child with a start gravity is the drawer.
	[Register("androidx/drawerlayout/widget/DrawerLayout")]
	public class DrawerLayout : ViewGroup
	{
		private bool open;

		public DrawerLayout(Context context) : base(context)
		{
		}

		public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
		public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

		public bool IsOpen => open;

		public bool IsDrawerOpen(int drawerGravity) => open;

		public void OpenDrawer(int gravity)
		{
			if (open)
				return;
			open = true;
			ShowDrawers(true);
			DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(Drawer));
		}

		public void CloseDrawer(int gravity)
		{
			if (!open)
				return;
			open = false;
			ShowDrawers(false);
			DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(Drawer));
		}

		private Android.Views.View Drawer => ChildCount > 1 ? GetChildAt(ChildCount - 1) : null;

		public override void AddView(Android.Views.View child, int index, LayoutParams @params)
		{
			base.AddView(child, index, @params);
			ShowDrawers(open);
		}

		private void ShowDrawers(bool show)
		{
			for (var i = 1; i < ChildCount; i++)
				GetChildAt(i).Visibility = show ? ViewStates.Visible : ViewStates.Gone;
		}

		public class DrawerOpenedEventArgs : EventArgs
		{
			public DrawerOpenedEventArgs(Android.Views.View drawerView)
			{
				DrawerView = drawerView;
			}

			public Android.Views.View DrawerView { get; }
		}

		public class DrawerClosedEventArgs : EventArgs
		{
			public DrawerClosedEventArgs(Android.Views.View drawerView)
			{
				DrawerView = drawerView;
			}

			public Android.Views.View DrawerView { get; }
		}
	}
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
	// Pulling the list down (the phone's refresh) raises Refresh.
	[Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout")]
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout(Context context) : base(context)
		{
		}

		public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler Refresh;

		public bool Refreshing { get; set; }

		internal void PullToRefresh()
		{
			Refreshing = true;
			Refresh?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace AndroidX.ViewPager.Widget
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		internal event EventHandler Changed;

		protected PagerAdapter()
		{
		}

		protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract int Count { get; }

		public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");

		public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
		}

		public virtual bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => view == @object;

		public virtual void StartUpdate(ViewGroup container)
		{
		}

		public virtual void FinishUpdate(ViewGroup container)
		{
		}

		public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

		public virtual int GetItemPosition(Java.Lang.Object @object) => -1;

		public virtual void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
	}

	// Shows its adapter's current page; the phone's host swipes by setting another page current.
	[Register("androidx/viewpager/widget/ViewPager")]
	public class ViewPager : ViewGroup
	{
		private readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
		private PagerAdapter adapter;
		private int currentItem;
		private Java.Lang.Object currentPage;

		public ViewPager(Context context) : base(context)
		{
		}

		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public int OffscreenPageLimit { get; set; }
		public OverScrollMode OverScrollMode { get; set; }

		public PagerAdapter Adapter
		{
			get => adapter;
			set
			{
				if (adapter != null)
					adapter.Changed -= OnAdapterChanged;
				ClearPage();
				adapter = value;
				currentItem = 0;
				if (adapter != null)
					adapter.Changed += OnAdapterChanged;
				ShowPage();
			}
		}

		public int CurrentItem
		{
			get => currentItem;
			set => SetCurrentItem(value, true);
		}

		public void SetCurrentItem(int item, bool smoothScroll)
		{
			if (adapter == null || item < 0 || item >= adapter.Count || (item == currentItem && currentPage != null))
				return;
			ClearPage();
			currentItem = item;
			ShowPage();
			PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
			foreach (var listener in listeners.ToList())
				listener.OnPageSelected(item);
		}

		public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
		public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => listeners.Remove(listener);

		public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
		{
		}

		public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

		private void OnAdapterChanged(object sender, EventArgs e)
		{
			ClearPage();
			if (adapter != null && currentItem >= adapter.Count)
				currentItem = Math.Max(0, adapter.Count - 1);
			ShowPage();
		}

		private void ShowPage()
		{
			if (adapter == null || adapter.Count == 0)
				return;
			adapter.StartUpdate(this);
			currentPage = adapter.InstantiateItem(this, currentItem);
			adapter.FinishUpdate(this);
			if (currentPage is Android.Views.View view && view.Parent == null)
				AddView(view);
		}

		private void ClearPage()
		{
			if (adapter == null || currentPage == null)
				return;
			adapter.StartUpdate(this);
			adapter.DestroyItem(this, currentItem, currentPage);
			adapter.FinishUpdate(this);
			if (currentPage is Android.Views.View view)
				RemoveView(view);
			currentPage = null;
		}

		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged(int state);
			void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected(int position);
		}

		public interface IPageTransformer : IJavaObject
		{
			void TransformPage(Android.Views.View page, float position);
		}

		public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
		{
			public virtual void OnPageScrollStateChanged(int state)
			{
			}

			public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
			{
			}

			public virtual void OnPageSelected(int position)
			{
			}
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}
}

namespace AndroidX.Fragment.App
{
	// Each page is a fragment added to the pager (the container) while it is the current page.
	public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
	{
		public const int BehaviorResumeOnlyCurrentFragment = 1;

		private readonly FragmentManager manager;

		protected FragmentPagerAdapter(FragmentManager fm) : this(fm, 0)
		{
		}

		protected FragmentPagerAdapter(FragmentManager fm, int behavior)
		{
			manager = fm;
		}

		protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract Fragment GetItem(int position);

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			var fragment = GetItem(position);
			manager.BeginTransaction().Add(container.Id, fragment, "android:switcher:" + container.Id + ":" + position).CommitNow();
			return fragment;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) =>
			manager.BeginTransaction().Remove((Fragment)@object).CommitNow();

		public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
	}

	public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
	{
		protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm)
		{
		}

		protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) : base(fm, behavior)
		{
		}

		protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
