// Stand-in for MvvmCross 8.x's Android views (not served here): activities and fragments that get their view model
// from the request that showed them, bind through their binding context and tell their view model of their
// lifecycle; the views container that turns requests into intents and intents back into view models.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Views
{
	public interface IMvxAndroidView : IMvxView, IMvxBindingContextOwner, IMvxDataConsumer, IMvxLayoutInflaterHolder
	{
	}

	public interface IMvxAndroidView<TViewModel> : IMvxAndroidView, IMvxView<TViewModel> where TViewModel : class, IMvxViewModel
	{
	}

	public interface IMvxAndroidSharedElements
	{
		IDictionary<string, View> FetchSharedElementsToAnimate(MvxBasePresentationAttribute attribute, MvxViewModelRequest request);
	}

	public interface IMvxAndroidViewModelRequestTranslator
	{
		Intent GetIntentFor(MvxViewModelRequest request);
		(Intent Intent, int Key) GetIntentWithKeyFor(IMvxViewModel viewModel, MvxViewModelRequest request);
	}

	// Requests travel in intents as "MvxLaunchData" (the serialized request) or "MvxSubViewModelKey" (a view model
	// already loaded by the navigation, kept in the child cache until its view takes it).
	public class MvxAndroidViewsContainer : MvxViewsContainer, IMvxAndroidViewModelRequestTranslator
	{
		public const string ExtrasKey = "MvxLaunchData";
		public const string SubViewModelKey = "MvxSubViewModelKey";

		private readonly Context applicationContext;

		public MvxAndroidViewsContainer(Context applicationContext)
		{
			this.applicationContext = applicationContext;
		}

		public Intent GetIntentFor(MvxViewModelRequest request)
		{
			var intent = new Intent(applicationContext, GetViewType(request.ViewModelType));
			intent.PutExtra(ExtrasKey, Mvx.IoCProvider.Resolve<IMvxNavigationSerializer>().Serializer.SerializeObject(request));
			return intent;
		}

		// The view model itself travels by its key, so the intent carries the request without it.
		public (Intent Intent, int Key) GetIntentWithKeyFor(IMvxViewModel viewModel, MvxViewModelRequest request)
		{
			var intent = GetIntentFor(new MvxViewModelRequest { ViewModelType = request.ViewModelType, ParameterValues = request.ParameterValues, PresentationValues = request.PresentationValues });
			var key = Mvx.IoCProvider.Resolve<IMvxChildViewModelCache>().Cache(viewModel);
			intent.PutExtra(SubViewModelKey, key);
			return (intent, key);
		}

		// The view model for a view that was started by this intent; with no request in it (the launcher), the view's
		// own view model type is loaded.
		public IMvxViewModel Load(Intent intent, Type viewModelType)
		{
			var extras = intent?.Extras;
			if (extras != null && extras.ContainsKey(SubViewModelKey))
			{
				var key = extras.GetInt(SubViewModelKey);
				var cache = Mvx.IoCProvider.Resolve<IMvxChildViewModelCache>();
				var cached = cache.Get(key);
				cache.Remove(key);
				if (cached != null)
					return cached;
			}
			var request = extras != null && extras.ContainsKey(ExtrasKey)
				? Mvx.IoCProvider.Resolve<IMvxNavigationSerializer>().Serializer.DeserializeObject<MvxViewModelRequest>(extras.GetString(ExtrasKey))
				: MvxViewModelRequest.GetDefaultRequest(viewModelType);
			return Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
		}

		// The view model type a view stands for: [MvxViewFor], else the one it registered or its generic argument.
		public Type ViewModelTypeOf(Type viewType) =>
			viewType.GetCustomAttributes(typeof(MvxViewForAttribute), true).OfType<MvxViewForAttribute>().FirstOrDefault()?.ViewModel
			?? BindingMapKeyFor(viewType)
			?? viewType.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxView<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
	}
}

namespace MvvmCross.Platforms.Android.Views.Base
{
	public class MvxEventSourceActivity : AppCompatActivity
	{
		public MvxEventSourceActivity()
		{
		}

		protected MvxEventSourceActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) => base.OnActivityResult(requestCode, resultCode, data);
	}
}

namespace MvvmCross.Platforms.Android.Views
{
	public class MvxActivity : Base.MvxEventSourceActivity, IMvxAndroidView
	{
		private IMvxViewModel viewModel;

		public MvxActivity()
		{
			BindingContext = new MvxAndroidBindingContext(this, this);
		}

		protected MvxActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			BindingContext = new MvxAndroidBindingContext(this, this);
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get => BindingContext.DataContext;
			set => BindingContext.DataContext = value;
		}

		public IMvxViewModel ViewModel
		{
			get => viewModel;
			set
			{
				viewModel = value;
				DataContext = value;
			}
		}

		// The activity's own inflater: layouts it sets bind to it.
		LayoutInflater IMvxLayoutInflaterHolder.LayoutInflater => LayoutInflater;

		// As MvvmCross's context wrapper: the inflater service binds what it inflates, to the activity's context.
		public override Java.Lang.Object GetSystemService(string name) =>
			name == Context.LayoutInflaterService ? new MvxLayoutInflater(this, (IMvxAndroidBindingContext)BindingContext) : base.GetSystemService(name);

		protected override void OnCreate(Bundle bundle)
		{
			MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
			if (ViewModel == null)
			{
				var container = Mvx.IoCProvider.Resolve<MvxAndroidViewsContainer>();
				ViewModel = container.Load(Intent, container.ViewModelTypeOf(GetType()));
			}
			base.OnCreate(bundle);
			ViewModel?.ViewCreated();
		}

		public override void SetContentView(int layoutResId) => SetContentView(this.BindingInflate(layoutResId, null));

		protected override void OnStart()
		{
			base.OnStart();
			ViewModel?.ViewAppearing();
		}

		protected override void OnResume()
		{
			base.OnResume();
			ViewModel?.ViewAppeared();
		}

		protected override void OnPause()
		{
			ViewModel?.ViewDisappearing();
			base.OnPause();
		}

		protected override void OnStop()
		{
			ViewModel?.ViewDisappeared();
			base.OnStop();
		}

		protected override void OnDestroy()
		{
			ViewModel?.ViewDestroy(IsFinishing);
			BindingContext.ClearAllBindings();
			base.OnDestroy();
		}
	}

	public class MvxActivity<TViewModel> : MvxActivity, IMvxAndroidView<TViewModel> where TViewModel : class, IMvxViewModel
	{
		public MvxActivity()
		{
		}

		protected MvxActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new TViewModel ViewModel
		{
			get => (TViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}
	}

	public class MvxSimpleLayoutInflaterHolder : IMvxLayoutInflaterHolder
	{
		public MvxSimpleLayoutInflaterHolder(LayoutInflater layoutInflater)
		{
			LayoutInflater = layoutInflater;
		}

		public LayoutInflater LayoutInflater { get; }
	}

	public interface IMvxFragmentView : IMvxView, IMvxBindingContextOwner, IMvxDataConsumer
	{
	}

	public interface IMvxFragmentView<TViewModel> : IMvxFragmentView, IMvxView<TViewModel> where TViewModel : class, IMvxViewModel
	{
	}
}

namespace MvvmCross.Platforms.Android.Views.Fragments.EventSource
{
	public class MvxEventSourceFragment : AndroidX.Fragment.App.Fragment
	{
		public MvxEventSourceFragment()
		{
		}

		protected MvxEventSourceFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => base.OnCreateView(inflater, container, savedInstanceState);

		public override void OnDestroyView() => base.OnDestroyView();

		public override void OnSaveInstanceState(Bundle outState) => base.OnSaveInstanceState(outState);
	}
}

namespace MvvmCross.Platforms.Android.Views.Fragments
{
	// A fragment's view model is the one the presenter set, else the one its arguments' request loads.
	internal static class MvxFragmentLifecycle
	{
		public const string ViewModelRequestBundleKey = "__mvxViewModelRequest";

		public static void EnsureViewModel(IMvxFragmentView fragment, Bundle arguments)
		{
			if (fragment.ViewModel != null)
				return;
			var container = Mvx.IoCProvider.Resolve<MvxAndroidViewsContainer>();
			var text = arguments?.GetString(ViewModelRequestBundleKey);
			var request = text != null
				? Mvx.IoCProvider.Resolve<IMvxNavigationSerializer>().Serializer.DeserializeObject<MvxViewModelRequest>(text)
				: MvxViewModelRequest.GetDefaultRequest(container.ViewModelTypeOf(fragment.GetType()));
			if (request.ViewModelType != null && !request.ViewModelType.IsInterface && !request.ViewModelType.IsAbstract)
				fragment.ViewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
		}
	}

	public class MvxFragment : EventSource.MvxEventSourceFragment, IMvxFragmentView
	{
		private IMvxViewModel viewModel;

		public MvxFragment()
		{
			BindingContext = new MvxAndroidBindingContext();
		}

		protected MvxFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			BindingContext = new MvxAndroidBindingContext();
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get => BindingContext.DataContext;
			set => BindingContext.DataContext = value;
		}

		public IMvxViewModel ViewModel
		{
			get => viewModel;
			set
			{
				viewModel = value;
				DataContext = value;
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			MvxFragmentLifecycle.EnsureViewModel(this, Arguments);
			ViewModel?.ViewCreated();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			((MvxAndroidBindingContext)BindingContext).LayoutInflaterHolder = new MvxSimpleLayoutInflaterHolder(inflater);
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnStart()
		{
			base.OnStart();
			ViewModel?.ViewAppearing();
		}

		public override void OnResume()
		{
			base.OnResume();
			ViewModel?.ViewAppeared();
		}

		public override void OnPause()
		{
			ViewModel?.ViewDisappearing();
			base.OnPause();
		}

		public override void OnStop()
		{
			ViewModel?.ViewDisappeared();
			base.OnStop();
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
			BindingContext.ClearAllBindings();
		}

		public override void OnDestroy()
		{
			ViewModel?.ViewDestroy(IsRemoving || Activity == null || Activity.IsFinishing);
			base.OnDestroy();
		}
	}

	public class MvxFragment<TViewModel> : MvxFragment, IMvxFragmentView<TViewModel> where TViewModel : class, IMvxViewModel
	{
		public MvxFragment()
		{
		}

		protected MvxFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new TViewModel ViewModel
		{
			get => (TViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}
	}

	public class MvxDialogFragment : AndroidX.AppCompat.App.AppCompatDialogFragment, IMvxFragmentView
	{
		private IMvxViewModel viewModel;

		public MvxDialogFragment()
		{
			BindingContext = new MvxAndroidBindingContext();
		}

		protected MvxDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			BindingContext = new MvxAndroidBindingContext();
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get => BindingContext.DataContext;
			set => BindingContext.DataContext = value;
		}

		public IMvxViewModel ViewModel
		{
			get => viewModel;
			set
			{
				viewModel = value;
				DataContext = value;
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			MvxFragmentLifecycle.EnsureViewModel(this, Arguments);
			ViewModel?.ViewCreated();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			((MvxAndroidBindingContext)BindingContext).LayoutInflaterHolder = new MvxSimpleLayoutInflaterHolder(inflater);
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
			BindingContext.ClearAllBindings();
		}

		public override void OnDestroy()
		{
			ViewModel?.ViewDestroy(IsRemoving || Activity == null || Activity.IsFinishing);
			base.OnDestroy();
		}
	}
}
