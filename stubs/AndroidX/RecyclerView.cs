// Stand-in for AndroidX.RecyclerView (not served here): the list makes and binds a holder for every item of its
// adapter when the adapter is set and at the next layout after its data changes; there is no scrolling of its own.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register("androidx/recyclerview/widget/RecyclerView")]
	public class RecyclerView : ViewGroup
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;
		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;
		public const int NoPosition = -1;

		private readonly List<ViewHolder> holders = new List<ViewHolder>();
		private readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
		private readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
		private readonly Observer observer;
		private Adapter adapter;
		private LayoutManager layoutManager;

		public RecyclerView(Context context) : this(context, null)
		{
		}

		public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			observer = new Observer(this);
		}

		protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			observer = new Observer(this);
		}

		internal ItemTouchHelper TouchHelper { get; set; }
		public bool HasFixedSize { get; set; }
		public bool NestedScrollingEnabled { get; set; }
		public int ScrollState { get; private set; }

		public Adapter GetAdapter() => adapter;

		public virtual void SetAdapter(Adapter newAdapter)
		{
			if (adapter != null)
			{
				adapter.UnregisterAdapterDataObserver(observer);
				adapter.OnDetachedFromRecyclerView(this);
			}
			adapter = newAdapter;
			if (adapter != null)
			{
				adapter.RegisterAdapterDataObserver(observer);
				adapter.OnAttachedToRecyclerView(this);
			}
			Populate();
		}

		public virtual void SwapAdapter(Adapter newAdapter, bool removeAndRecycleExistingViews) => SetAdapter(newAdapter);

		public LayoutManager GetLayoutManager() => layoutManager;

		public virtual void SetLayoutManager(LayoutManager layout)
		{
			layoutManager = layout;
			if (layout != null)
				layout.RecyclerView = this;
		}

		public void SetItemAnimator(ItemAnimator animator)
		{
		}

		public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
		public void RemoveItemDecoration(ItemDecoration decor) => decorations.Remove(decor);
		public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
		public void RemoveOnScrollListener(OnScrollListener listener) => scrollListeners.Remove(listener);
		public void ClearOnScrollListeners() => scrollListeners.Clear();

		public ViewHolder FindViewHolderForAdapterPosition(int position) => holders.FirstOrDefault(h => h.AdapterPosition == position);
		public ViewHolder GetChildViewHolder(View child) => holders.FirstOrDefault(h => h.ItemView == child);
		public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.AdapterPosition ?? -1;

		public void ScrollToPosition(int position) => ScrollBy(position);
		public void SmoothScrollToPosition(int position) => ScrollBy(position);

		// The phone's host scrolled the list to show the item at that position: the listeners hear of it.
		internal void ScrollBy(int position)
		{
			ScrollState = ScrollStateDragging;
			foreach (var listener in scrollListeners.ToList())
				listener.OnScrollStateChanged(this, ScrollStateDragging);
			if (layoutManager is LinearLayoutManager linear)
				linear.LastVisible = Math.Min(position, (adapter?.ItemCount ?? 0) - 1);
			foreach (var listener in scrollListeners.ToList())
				listener.OnScrolled(this, 0, 1);
			ScrollState = ScrollStateIdle;
			foreach (var listener in scrollListeners.ToList())
				listener.OnScrollStateChanged(this, ScrollStateIdle);
		}

		protected override void OnAttachedToWindow() => base.OnAttachedToWindow();

		protected override void OnMeasure(int widthSpec, int heightSpec) => base.OnMeasure(widthSpec, heightSpec);

		// Every item gets a holder of its view type, bound at its position.
		private void Populate()
		{
			foreach (var holder in holders)
				adapter?.OnViewRecycled(holder);
			holders.Clear();
			RemoveAllViews();
			for (var position = 0; adapter != null && position < adapter.ItemCount; position++)
			{
				var viewType = adapter.GetItemViewType(position);
				var holder = adapter.OnCreateViewHolder(this, viewType);
				holder.ItemViewType = viewType;
				holder.Position = position;
				holder.Owner = this;
				adapter.OnBindViewHolder(holder, position, new List<Java.Lang.Object>());
				holders.Add(holder);
				if (holder.ItemView.Parent is ViewGroup parent)
					parent.RemoveView(holder.ItemView);
				AddView(holder.ItemView);
			}
			if (layoutManager is LinearLayoutManager linear)
				linear.LastVisible = holders.Count - 1;
		}

		private bool populatePending;

		// A data change reaches the items at the next layout, after what is queued on the UI thread, as on the phone.
		private void RequestPopulate()
		{
			if (Android.OS.Looper.MainLooper == null)
			{
				Populate();
				return;
			}
			if (populatePending)
				return;
			populatePending = true;
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
			{
				populatePending = false;
				Populate();
			});
		}

		private sealed class Observer : AdapterDataObserver
		{
			private readonly RecyclerView owner;

			public Observer(RecyclerView owner)
			{
				this.owner = owner;
			}

			public override void OnChanged() => owner.RequestPopulate();
			public override void OnItemRangeChanged(int positionStart, int itemCount) => owner.RequestPopulate();
			public override void OnItemRangeInserted(int positionStart, int itemCount) => owner.RequestPopulate();
			public override void OnItemRangeRemoved(int positionStart, int itemCount) => owner.RequestPopulate();
			public override void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount) => owner.RequestPopulate();
		}

		public abstract class Adapter : Java.Lang.Object
		{
			private readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver>();

			protected Adapter()
			{
			}

			protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public abstract int ItemCount { get; }
			public bool HasStableIds { get; set; }

			public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder(ViewHolder holder, int position);

			public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);

			public virtual int GetItemViewType(int position) => 0;
			public virtual long GetItemId(int position) => -1;

			public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView)
			{
			}

			public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView)
			{
			}

			public virtual void OnViewRecycled(Java.Lang.Object holder)
			{
			}

			public void RegisterAdapterDataObserver(AdapterDataObserver observer) => observers.Add(observer);
			public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => observers.Remove(observer);

			public void NotifyDataSetChanged() => Each(o => o.OnChanged());
			public void NotifyItemChanged(int position) => Each(o => o.OnItemRangeChanged(position, 1));
			public void NotifyItemRangeChanged(int positionStart, int itemCount) => Each(o => o.OnItemRangeChanged(positionStart, itemCount));
			public void NotifyItemInserted(int position) => Each(o => o.OnItemRangeInserted(position, 1));
			public void NotifyItemRangeInserted(int positionStart, int itemCount) => Each(o => o.OnItemRangeInserted(positionStart, itemCount));
			public void NotifyItemRemoved(int position) => Each(o => o.OnItemRangeRemoved(position, 1));
			public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Each(o => o.OnItemRangeRemoved(positionStart, itemCount));
			public void NotifyItemMoved(int fromPosition, int toPosition) => Each(o => o.OnItemRangeMoved(fromPosition, toPosition, 1));

			private void Each(Action<AdapterDataObserver> notify)
			{
				foreach (var observer in observers.ToList())
					notify(observer);
			}
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder(View itemView)
			{
				ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");
			}

			protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public View ItemView { get; }
			public int ItemViewType { get; internal set; }
			internal int Position { get; set; } = -1;
			internal RecyclerView Owner { get; set; }
			public int AdapterPosition => Position;
			public int LayoutPosition => Position;
			public int BindingAdapterPosition => Position;
			public int AbsoluteAdapterPosition => Position;
			public bool IsRecyclable { get; private set; } = true;

			public void SetIsRecyclable(bool recyclable) => IsRecyclable = recyclable;
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
			protected LayoutManager()
			{
			}

			protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			internal RecyclerView RecyclerView { get; set; }
			public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
			public int ChildCount => RecyclerView?.ChildCount ?? 0;

			public virtual void OnLayoutChildren(Recycler recycler, State state)
			{
			}
		}

		public class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(ViewGroup.LayoutParams source) : base(source)
			{
			}
		}

		public abstract class ItemDecoration : Java.Lang.Object
		{
			public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
			{
			}

			public virtual void OnDraw(Canvas c, RecyclerView parent, State state)
			{
			}
		}

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
			{
			}

			public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState)
			{
			}
		}

		public abstract class AdapterDataObserver : Java.Lang.Object
		{
			public virtual void OnChanged()
			{
			}

			public virtual void OnItemRangeChanged(int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeInserted(int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeRemoved(int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount)
			{
			}
		}

		public abstract class ItemAnimator : Java.Lang.Object
		{
		}

		public sealed class Recycler : Java.Lang.Object
		{
		}

		public class State : Java.Lang.Object
		{
		}
	}

	public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
	{
	}

	public class DefaultItemAnimator : SimpleItemAnimator
	{
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		public LinearLayoutManager(Context context) : this(context, Vertical, false)
		{
		}

		public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
			ReverseLayout = reverseLayout;
		}

		protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int Orientation { get; set; }
		public bool ReverseLayout { get; set; }
		public bool StackFromEnd { get; set; }

		// Every item is laid out; the last one "visible" is where the host last scrolled to.
		internal int LastVisible { get; set; } = -1;

		public int FindFirstVisibleItemPosition() => ItemCount == 0 ? -1 : 0;
		public int FindLastVisibleItemPosition() => LastVisible;
		public int FindLastCompletelyVisibleItemPosition() => LastVisible;
	}

	public class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager(Context context, int spanCount) : base(context)
		{
			SpanCount = spanCount;
		}

		public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout)
		{
			SpanCount = spanCount;
		}

		public int SpanCount { get; set; }
	}

	public class DividerItemDecoration : RecyclerView.ItemDecoration
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		public DividerItemDecoration(Context context, int orientation)
		{
		}
	}

	// Swipes and drags the phone's host makes on the list's items reach the callback.
	public class ItemTouchHelper : RecyclerView.ItemDecoration
	{
		public const int Up = 1;
		public const int Down = 2;
		public const int Left = 4;
		public const int Right = 8;
		public const int Start = 16;
		public const int End = 32;

		public ItemTouchHelper(Callback callback)
		{
			TouchCallback = callback;
		}

		internal Callback TouchCallback { get; }

		public void AttachToRecyclerView(RecyclerView recyclerView)
		{
			if (recyclerView != null)
				recyclerView.TouchHelper = this;
		}

		// The item's row swiped towards Start or End: the callback hears of it when it lets the row go that way.
		internal bool Swipe(RecyclerView recyclerView, View itemView, int direction)
		{
			var holder = recyclerView.GetChildViewHolder(itemView);
			if (holder == null || !TouchCallback.IsItemViewSwipeEnabled || (TouchCallback.GetMovementFlags(recyclerView, holder) & direction) == 0)
				return false;
			TouchCallback.OnSwiped(holder, direction);
			return true;
		}

		public abstract class Callback : Java.Lang.Object
		{
			public virtual bool IsItemViewSwipeEnabled => true;
			public virtual bool IsLongPressDragEnabled => true;

			public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);
			public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
			public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

			public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
			{
			}

			public static int MakeMovementFlags(int dragFlags, int swipeFlags) => (dragFlags << 16) | swipeFlags;
		}
	}
}
