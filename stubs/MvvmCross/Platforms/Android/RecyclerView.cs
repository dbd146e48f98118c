// Stand-in for MvvmCross.DroidX.RecyclerView 8.x (not served here): the bindable recycler view and its adapter
// (one holder per item, inflated from the item's template and bound to the item), holders that run the item click
// commands, and template selectors.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.DroidX.RecyclerView.Model;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Views;

namespace MvvmCross.DroidX.RecyclerView.ItemTemplates
{
	public interface IMvxTemplateSelector
	{
		int ItemTemplateId { get; set; }
		int GetItemViewType(object forItemObject);
		int GetItemLayoutId(int fromViewType);
	}

	public abstract class MvxTemplateSelector<TItem> : IMvxTemplateSelector where TItem : class
	{
		public int ItemTemplateId { get; set; }

		public int GetItemViewType(object forItemObject) => SelectItemViewType(forItemObject as TItem);

		public abstract int GetItemLayoutId(int fromViewType);

		protected abstract int SelectItemViewType(TItem forItemObject);
	}

	// One template for every item.
	public class MvxDefaultTemplateSelector : IMvxTemplateSelector
	{
		public MvxDefaultTemplateSelector(int itemTemplateId)
		{
			ItemTemplateId = itemTemplateId;
		}

		public int ItemTemplateId { get; set; }
		public int GetItemViewType(object forItemObject) => 0;
		public int GetItemLayoutId(int fromViewType) => ItemTemplateId;
	}
}

namespace MvvmCross.DroidX.RecyclerView.Model
{
	public class MvxViewHolderBoundEventArgs : EventArgs
	{
		public MvxViewHolderBoundEventArgs(int itemPosition, object dataContext, AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder)
		{
			ItemPosition = itemPosition;
			DataContext = dataContext;
			Holder = holder;
		}

		public int ItemPosition { get; }
		public object DataContext { get; }
		public AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder Holder { get; }
	}
}

namespace MvvmCross.DroidX.RecyclerView
{
	public interface IMvxRecyclerAdapter
	{
		IEnumerable ItemsSource { get; set; }
		IMvxTemplateSelector ItemTemplateSelector { get; set; }
		ICommand ItemClick { get; set; }
		ICommand ItemLongClick { get; set; }
		object GetItem(int viewPosition);
	}

	public interface IMvxRecyclerAdapterBindableHolder
	{
		event Action<MvxViewHolderBoundEventArgs> MvxViewHolderBound;
	}

	public interface IMvxRecyclerViewHolder : IMvxBindingContextOwner
	{
		object DataContext { get; set; }
	}

	public class MvxRecyclerViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, IMvxRecyclerViewHolder
	{
		public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
		{
			BindingContext = context;
			ItemView.Click += OnItemViewClick;
			ItemView.LongClick += OnItemViewLongClick;
		}

		protected MvxRecyclerViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get => BindingContext.DataContext;
			set => BindingContext.DataContext = value;
		}

		public event EventHandler<EventArgs> Click;
		public event EventHandler<EventArgs> LongClick;

		private void OnItemViewClick(object sender, EventArgs e) => Click?.Invoke(this, e);

		private void OnItemViewLongClick(object sender, View.LongClickEventArgs e) => LongClick?.Invoke(this, e);

		protected override void Dispose(bool disposing)
		{
			if (disposing && ItemView != null)
			{
				ItemView.Click -= OnItemViewClick;
				ItemView.LongClick -= OnItemViewLongClick;
				BindingContext?.ClearAllBindings();
			}
			base.Dispose(disposing);
		}
	}

	public class MvxRecyclerAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter, IMvxRecyclerAdapter, IMvxRecyclerAdapterBindableHolder
	{
		private IEnumerable itemsSource;

		public MvxRecyclerAdapter() : this(MvxAndroidBindingContextHelpers.Current())
		{
		}

		public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
		{
			BindingContext = bindingContext;
		}

		protected MvxRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event Action<MvxViewHolderBoundEventArgs> MvxViewHolderBound;

		protected IMvxAndroidBindingContext BindingContext { get; }
		public ICommand ItemClick { get; set; }
		public ICommand ItemLongClick { get; set; }
		public IMvxTemplateSelector ItemTemplateSelector { get; set; }

		public virtual IEnumerable ItemsSource
		{
			get => itemsSource;
			set => SetItemsSource(value);
		}

		public override int ItemCount => itemsSource.Count();

		protected virtual void SetItemsSource(IEnumerable value)
		{
			if (ReferenceEquals(itemsSource, value))
				return;
			if (itemsSource is INotifyCollectionChanged old)
				old.CollectionChanged -= OnItemsSourceCollectionChanged;
			itemsSource = value;
			if (itemsSource is INotifyCollectionChanged added)
				added.CollectionChanged += OnItemsSourceCollectionChanged;
			NotifyDataSetChanged();
		}

		private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged(e);

		public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

		public virtual object GetItem(int viewPosition) => itemsSource?.ElementAt(viewPosition);

		public override int GetItemViewType(int position) => ItemTemplateSelector?.GetItemViewType(GetItem(position)) ?? 0;

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
			var viewHolder = new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
			viewHolder.Click += OnItemViewClick;
			viewHolder.LongClick += OnItemViewLongClick;
			return viewHolder;
		}

		protected virtual View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
			bindingContext.BindingInflate(ItemTemplateSelector.GetItemLayoutId(viewType), parent, false);

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			var dataContext = GetItem(position);
			if (holder is IMvxRecyclerViewHolder bindable)
				bindable.DataContext = dataContext;
			OnMvxViewHolderBound(new MvxViewHolderBoundEventArgs(position, dataContext, holder));
		}

		protected virtual void OnMvxViewHolderBound(MvxViewHolderBoundEventArgs obj) => MvxViewHolderBound?.Invoke(obj);

		protected virtual void OnItemViewClick(object sender, EventArgs e) => ExecuteCommandOnItem(ItemClick, ((IMvxRecyclerViewHolder)sender).DataContext);

		protected virtual void OnItemViewLongClick(object sender, EventArgs e) => ExecuteCommandOnItem(ItemLongClick, ((IMvxRecyclerViewHolder)sender).DataContext);

		protected virtual void ExecuteCommandOnItem(ICommand command, object itemDataContext)
		{
			if (command != null && itemDataContext != null && command.CanExecute(itemDataContext))
				command.Execute(itemDataContext);
		}
	}

	// A recycler view with a bindable adapter made for it; its item template is its "MvxItemTemplate" attribute.
	[Register("mvvmcross.droidx.MvxRecyclerView")]
	public class MvxRecyclerView : AndroidX.RecyclerView.Widget.RecyclerView
	{
		public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0, new MvxRecyclerAdapter())
		{
		}

		public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs, defStyle, new MvxRecyclerAdapter())
		{
		}

		public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle)
		{
			if (adapter == null)
				return;
			SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(context));
			adapter.ItemTemplateSelector = new MvxDefaultTemplateSelector(MvxAttributeHelpers.ReadTemplateId(attrs));
			Adapter = adapter;
		}

		protected MvxRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new IMvxRecyclerAdapter Adapter
		{
			get => GetAdapter() as IMvxRecyclerAdapter;
			set
			{
				var existing = Adapter;
				if (existing == value)
					return;
				if (value != null && existing != null)
				{
					value.ItemsSource = existing.ItemsSource;
					value.ItemTemplateSelector = value.ItemTemplateSelector ?? existing.ItemTemplateSelector;
					value.ItemClick = value.ItemClick ?? existing.ItemClick;
					value.ItemLongClick = value.ItemLongClick ?? existing.ItemLongClick;
				}
				SetAdapter((AndroidX.RecyclerView.Widget.RecyclerView.Adapter)value);
			}
		}

		public IEnumerable ItemsSource
		{
			get => Adapter?.ItemsSource;
			set => Adapter.ItemsSource = value;
		}

		public IMvxTemplateSelector ItemTemplateSelector
		{
			get => Adapter?.ItemTemplateSelector;
			set => Adapter.ItemTemplateSelector = value;
		}

		public ICommand ItemClick
		{
			get => Adapter?.ItemClick;
			set => Adapter.ItemClick = value;
		}

		public ICommand ItemLongClick
		{
			get => Adapter?.ItemLongClick;
			set => Adapter.ItemLongClick = value;
		}
	}
}
