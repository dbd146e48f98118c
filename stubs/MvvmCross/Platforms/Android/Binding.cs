// Stand-in for MvvmCross 8.x's Android binding (not served here): the Android binding context, binding inflation
// (each view's "MvxBind" attribute becomes bindings on the context), the target bindings of the framework's views
// and their default binding names, and the list adapter and views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Extensions;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MvvmCross.Platforms.Android.Binding.Views
{
	public interface IMvxLayoutInflaterHolder
	{
		LayoutInflater LayoutInflater { get; }
	}

	// Binds each view it makes: the view's "MvxBind" attribute, read with the context's converters.
	public class MvxLayoutInflater : LayoutInflater
	{
		public const string ResAutoNamespace = "http://schemas.android.com/apk/res-auto";
		private readonly IMvxAndroidBindingContext bindingContext;

		public MvxLayoutInflater(Context context, IMvxAndroidBindingContext bindingContext) : base(context)
		{
			this.bindingContext = bindingContext;
		}

		public override View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			MvxAndroidBindingContextHelpers.Push(bindingContext);
			try
			{
				return base.Inflate(resource, root, attachToRoot);
			}
			finally
			{
				MvxAndroidBindingContextHelpers.Pop();
			}
		}

		protected override View OnCreateView(View parent, string name, IAttributeSet attrs)
		{
			var view = base.OnCreateView(parent, name, attrs);
			var bind = attrs.GetAttributeValue(ResAutoNamespace, "MvxBind");
			if (!string.IsNullOrWhiteSpace(bind))
				MvvmCross.Binding.BindingContext.MvxBindingContextOwnerExtensions.AddBindings(bindingContext, view, bind);
			return view;
		}
	}

	public interface IMvxAdapter : ISpinnerAdapter, IListAdapter
	{
		IEnumerable ItemsSource { get; set; }
		int ItemTemplateId { get; set; }
	}

	// A list adapter over ItemsSource: each item's view is its template inflated with the item as data context.
	public class MvxAdapter : BaseAdapter, IMvxAdapter
	{
		private IEnumerable itemsSource;

		public MvxAdapter(Context context) : this(context, MvxAndroidBindingContextHelpers.Current())
		{
		}

		public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
		{
			Context = context;
			BindingContext = bindingContext;
		}

		protected MvxAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected Context Context { get; }
		protected IMvxAndroidBindingContext BindingContext { get; }
		public int ItemTemplateId { get; set; }
		public int DropDownItemTemplateId { get; set; }

		public virtual IEnumerable ItemsSource
		{
			get => itemsSource;
			set => SetItemsSource(value);
		}

		public override int Count => itemsSource.Count();

		protected virtual void SetItemsSource(IEnumerable value)
		{
			if (itemsSource is INotifyCollectionChanged old)
				old.CollectionChanged -= OnItemsSourceCollectionChanged;
			itemsSource = value;
			if (itemsSource is INotifyCollectionChanged added)
				added.CollectionChanged += OnItemsSourceCollectionChanged;
			NotifyDataSetChanged();
		}

		protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged(e);

		public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e) => base.NotifyDataSetChanged();

		public virtual object GetRawItem(int position) => itemsSource?.ElementAt(position);

		public override Java.Lang.Object GetItem(int position) => null;

		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent) =>
			GetBindableView(convertView, GetRawItem(position), parent, ItemTemplateId);

		protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
		{
			var itemContext = new MvxAndroidBindingContext(Context, BindingContext.LayoutInflaterHolder, dataContext);
			return itemContext.BindingInflate(templateId, parent, false);
		}
	}

	[Register("mvvmcross.platforms.android.binding.views.MvxListView")]
	public class MvxListView : ListView
	{
		public MvxListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
		{
		}

		public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
		{
			adapter.ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs);
			Adapter = adapter;
			ItemClick += (sender, e) => ExecuteCommandOnItem(ItemClickCommand, e.Position);
		}

		protected MvxListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new IMvxAdapter Adapter
		{
			get => base.Adapter as IMvxAdapter;
			set => base.Adapter = value;
		}

		public IEnumerable ItemsSource
		{
			get => Adapter?.ItemsSource;
			set => Adapter.ItemsSource = value;
		}

		public ICommand ItemClickCommand { get; set; }

		protected virtual void ExecuteCommandOnItem(ICommand command, int position)
		{
			var item = (Adapter as MvxAdapter)?.GetRawItem(position);
			if (command != null && command.CanExecute(item))
				command.Execute(item);
		}
	}

	[Register("mvvmcross.platforms.android.binding.views.MvxGridView")]
	public class MvxGridView : GridView
	{
		public MvxGridView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
		{
		}

		public MvxGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
		{
			adapter.ItemTemplateId = MvxAttributeHelpers.ReadTemplateId(attrs);
			Adapter = adapter;
		}

		protected MvxGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new IMvxAdapter Adapter
		{
			get => base.Adapter as IMvxAdapter;
			set => base.Adapter = value;
		}

		public IEnumerable ItemsSource
		{
			get => Adapter?.ItemsSource;
			set => Adapter.ItemsSource = value;
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
	}

	// A frame whose content is its template, bound to its own data context.
	[Register("mvvmcross.platforms.android.binding.views.MvxFrameControl")]
	public class MvxFrameControl : FrameLayout, IMvxBindingContextOwner
	{
		public MvxFrameControl(Context context, IAttributeSet attrs) : this(MvxAttributeHelpers.ReadTemplateId(attrs), context, attrs)
		{
		}

		public MvxFrameControl(int templateId, Context context, IAttributeSet attrs) : base(context, attrs)
		{
			var inflating = MvxAndroidBindingContextHelpers.Current();
			var bindingContext = new MvxAndroidBindingContext(context, inflating?.LayoutInflaterHolder ?? new MvvmCross.Platforms.Android.Views.MvxSimpleLayoutInflaterHolder(LayoutInflater.From(context)));
			BindingContext = bindingContext;
			if (templateId != 0)
				bindingContext.BindingInflate(templateId, this);
		}

		protected MvxFrameControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get => BindingContext.DataContext;
			set => BindingContext.DataContext = value;
		}
	}

	internal static class MvxAttributeHelpers
	{
		// "@layout/name" of the view's MvxItemTemplate (or MvxTemplate) attribute.
		public static int ReadTemplateId(IAttributeSet attrs)
		{
			var text = attrs?.GetAttributeValue(MvxLayoutInflater.ResAutoNamespace, "MvxItemTemplate") ?? attrs?.GetAttributeValue(MvxLayoutInflater.ResAutoNamespace, "MvxTemplate");
			if (string.IsNullOrEmpty(text))
				return 0;
			var name = text.Substring(text.IndexOf('/') + 1);
			return global::Android.App.Application.Context.Resources.GetIdentifier(name, "layout", null);
		}
	}
}

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
	public interface IMvxAndroidBindingContext : IMvxBindingContext, IMvxLayoutInflaterHolder
	{
		IMvxLayoutInflaterHolder LayoutInflaterHolder { get; set; }
		View BindingInflate(int resourceId, ViewGroup viewGroup);
		View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
	}

	public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
	{
		private readonly global::Android.Content.Context context;

		public MvxAndroidBindingContext()
		{
		}

		public MvxAndroidBindingContext(global::Android.Content.Context droidContext, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null) : base(source)
		{
			context = droidContext;
			LayoutInflaterHolder = layoutInflaterHolder;
		}

		public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; set; }

		public LayoutInflater LayoutInflater => LayoutInflaterHolder?.LayoutInflater;

		public View BindingInflate(int resourceId, ViewGroup viewGroup) => BindingInflate(resourceId, viewGroup, viewGroup != null);

		public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
		{
			var inflaterContext = LayoutInflater?.Context ?? context;
			return new MvxLayoutInflater(inflaterContext, this).Inflate(resourceId, viewGroup, attachToRoot);
		}
	}

	// The binding context of the layout being inflated, for views that make their own adapters as they are built.
	public static class MvxAndroidBindingContextHelpers
	{
		[ThreadStatic]
		private static Stack<IMvxAndroidBindingContext> inflating;

		public static IMvxAndroidBindingContext Current() => inflating != null && inflating.Count > 0 ? inflating.Peek() : null;

		internal static void Push(IMvxAndroidBindingContext context) => (inflating = inflating ?? new Stack<IMvxAndroidBindingContext>()).Push(context);

		internal static void Pop() => inflating.Pop();
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup) =>
			((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);

		public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot) =>
			((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, attachToRoot);
	}
}

namespace MvvmCross.Platforms.Android.Binding.Target
{
	public abstract class MvxAndroidTargetBinding : MvxConvertingTargetBinding
	{
		protected MvxAndroidTargetBinding(object target) : base(target)
		{
		}
	}

	// A text view's text; two-way for fields the user types in.
	public class MvxTextViewTextTargetBinding : MvxAndroidTargetBinding, IMvxEditableTextView
	{
		private TextView view;

		public MvxTextViewTextTargetBinding(TextView target) : base(target)
		{
			view = target;
		}

		public override Type TargetType => typeof(string);

		public override MvxBindingMode DefaultMode => view is EditText ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

		public string CurrentText => view?.Text;

		public override void SubscribeToEvents()
		{
			if (view != null)
				view.AfterTextChanged += OnAfterTextChanged;
		}

		private void OnAfterTextChanged(object sender, global::Android.Text.AfterTextChangedEventArgs e) => FireValueChanged(view.Text);

		protected override void SetValueImpl(object target, object value)
		{
			var text = (string)value ?? string.Empty;
			if (((TextView)target).Text != text)
				((TextView)target).Text = text;
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing && view != null)
				view.AfterTextChanged -= OnAfterTextChanged;
			view = null;
			base.Dispose(isDisposing);
		}
	}

	// A field's text that reaches the source only when the field loses focus.
	public class MvxTextViewFocusTargetBinding : MvxAndroidTargetBinding
	{
		private EditText view;

		public MvxTextViewFocusTargetBinding(EditText target) : base(target)
		{
			view = target;
		}

		public override Type TargetType => typeof(string);

		public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

		public override void SubscribeToEvents()
		{
			if (view != null)
				view.FocusChange += OnFocusChange;
		}

		private void OnFocusChange(object sender, View.FocusChangeEventArgs e)
		{
			if (!e.HasFocus)
				FireValueChanged(view.Text);
		}

		protected override void SetValueImpl(object target, object value) => ((EditText)target).Text = (string)value ?? string.Empty;

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing && view != null)
				view.FocusChange -= OnFocusChange;
			view = null;
			base.Dispose(isDisposing);
		}
	}

	public class MvxCompoundButtonCheckedTargetBinding : MvxAndroidTargetBinding
	{
		private CompoundButton view;

		public MvxCompoundButtonCheckedTargetBinding(CompoundButton target) : base(target)
		{
			view = target;
		}

		public override Type TargetType => typeof(bool);

		public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

		public override void SubscribeToEvents()
		{
			if (view != null)
				view.CheckedChange += OnCheckedChange;
		}

		private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e) => FireValueChanged(e.IsChecked);

		protected override void SetValueImpl(object target, object value) => ((CompoundButton)target).Checked = (bool)value;

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing && view != null)
				view.CheckedChange -= OnCheckedChange;
			view = null;
			base.Dispose(isDisposing);
		}
	}

	public class MvxViewVisibleTargetBinding : MvxAndroidTargetBinding
	{
		private readonly bool hidden;

		public MvxViewVisibleTargetBinding(View target, bool hidden) : base(target)
		{
			this.hidden = hidden;
		}

		public override Type TargetType => typeof(bool);

		protected override void SetValueImpl(object target, object value) =>
			((View)target).Visibility = (bool)value != hidden ? ViewStates.Visible : ViewStates.Gone;
	}

	public static class MvxAndroidBindingBuilder
	{
		// The framework views' own targets; other names fall back to an event (for commands) or property.
		public static void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
		{
			registry.RegisterCustomBindingFactory<TextView>("Text", view => new MvxTextViewTextTargetBinding(view));
			registry.RegisterCustomBindingFactory<EditText>("TextFocus", view => new MvxTextViewFocusTargetBinding(view));
			registry.RegisterCustomBindingFactory<CompoundButton>("Checked", view => new MvxCompoundButtonCheckedTargetBinding(view));
			registry.RegisterCustomBindingFactory<View>("Visible", view => new MvxViewVisibleTargetBinding(view, false));
			registry.RegisterCustomBindingFactory<View>("Hidden", view => new MvxViewVisibleTargetBinding(view, true));
		}

		public static void FillBindingNames(IMvxBindingNameRegistry registry)
		{
			registry.AddOrOverwrite(typeof(View), "Click");
			registry.AddOrOverwrite(typeof(TextView), "Text");
			registry.AddOrOverwrite(typeof(CompoundButton), "Checked");
			registry.AddOrOverwrite(typeof(AdapterView), "ItemsSource");
			registry.AddOrOverwrite(typeof(AndroidX.RecyclerView.Widget.RecyclerView), "ItemsSource");
		}
	}
}
