// Stand-in for MvvmCross 8.x's Android platform (not served here): the Android setup and its singleton, the
// application base, the UI-thread dispatcher and the tracking of the top activity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Base;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Views;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Phone")]

namespace MvvmCross.Platforms.Android
{
	public interface IMvxAndroidGlobals
	{
		Context ApplicationContext { get; }
	}

	public interface IMvxAndroidCurrentTopActivity
	{
		Activity Activity { get; }
	}
}

namespace MvvmCross.Platforms.Android.Views
{
	public enum MvxActivityState
	{
		OnCreate,
		OnStart,
		OnRestart,
		OnResume,
		OnPause,
		OnStop,
		OnDestroy,
	}

	public class MvxActivityEventArgs : EventArgs
	{
		public MvxActivityEventArgs(Activity activity, MvxActivityState activityState)
		{
			Activity = activity;
			ActivityState = activityState;
		}

		public Activity Activity { get; }
		public MvxActivityState ActivityState { get; }
	}
}

namespace MvvmCross.Platforms.Android.Core
{
	public interface IMvxAndroidActivityLifetimeListener
	{
		event EventHandler<MvxActivityEventArgs> ActivityChanged;
	}

	// Follows the app's activities through the application's lifecycle callbacks: the top one is the last that
	// resumed (or, before any resumes, the last created) and is still alive.
	public class MvxApplicationCallbacksCurrentTopActivity : Java.Lang.Object, Application.IActivityLifecycleCallbacks,
		MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity, IMvxAndroidActivityLifetimeListener
	{
		private readonly List<Activity> activities = new List<Activity>();

		public event EventHandler<MvxActivityEventArgs> ActivityChanged;

		public Activity Activity => activities.LastOrDefault(a => !a.IsFinishing);

		public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => MoveToTop(activity, MvxActivityState.OnCreate);
		public void OnActivityStarted(Activity activity) => Changed(activity, MvxActivityState.OnStart);
		public void OnActivityResumed(Activity activity) => MoveToTop(activity, MvxActivityState.OnResume);
		public void OnActivityPaused(Activity activity) => Changed(activity, MvxActivityState.OnPause);
		public void OnActivityStopped(Activity activity) => Changed(activity, MvxActivityState.OnStop);

		public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
		{
		}

		public void OnActivityDestroyed(Activity activity)
		{
			activities.Remove(activity);
			Changed(activity, MvxActivityState.OnDestroy);
		}

		private void MoveToTop(Activity activity, MvxActivityState state)
		{
			activities.Remove(activity);
			activities.Add(activity);
			Changed(activity, state);
		}

		private void Changed(Activity activity, MvxActivityState state) => ActivityChanged?.Invoke(this, new MvxActivityEventArgs(activity, state));
	}

	// Runs work on the UI thread: at once when already there, else posted to the main looper.
	public class MvxAndroidMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
	{
		public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
		{
			if (Looper.MainLooper == null || Looper.MyLooper() == Looper.MainLooper)
			{
				Run(action, maskExceptions);
				return Task.CompletedTask;
			}
			var done = new TaskCompletionSource<bool>();
			new Handler(Looper.MainLooper).Post(() =>
			{
				try
				{
					Run(action, maskExceptions);
					done.SetResult(true);
				}
				catch (Exception e)
				{
					done.SetException(e);
				}
			});
			return done.Task;
		}

		private static void Run(Action action, bool maskExceptions)
		{
			try
			{
				action();
			}
			catch (Exception) when (maskExceptions)
			{
			}
		}
	}

	public abstract class MvxAndroidSetup : MvxSetup, MvvmCross.Platforms.Android.IMvxAndroidGlobals
	{
		public Context ApplicationContext { get; private set; }

		public virtual void PlatformInitialize(Context applicationContext) => ApplicationContext = applicationContext;

		protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
		{
			iocProvider.RegisterSingleton<MvvmCross.Platforms.Android.IMvxAndroidGlobals>(this);
			var topActivity = new MvxApplicationCallbacksCurrentTopActivity();
			(ApplicationContext as Application)?.RegisterActivityLifecycleCallbacks(topActivity);
			iocProvider.RegisterSingleton<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>(topActivity);
			iocProvider.RegisterSingleton<IMvxAndroidActivityLifetimeListener>(topActivity);
			base.InitializeFirstChance(iocProvider);
		}

		protected override IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher() => new MvxAndroidMainThreadDispatcher();

		public virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

		protected virtual IEnumerable<Assembly> ValueConverterAssemblies => GetViewAssemblies().Concat(GetViewModelAssemblies()).Distinct();

		// The views of the view assemblies with their view models, the request translator and the caches.
		protected override void InitializeViewsContainer(IMvxIoCProvider iocProvider)
		{
			var container = new MvxAndroidViewsContainer(ApplicationContext);
			iocProvider.RegisterSingleton<MvxAndroidViewsContainer>(container);
			iocProvider.RegisterSingleton<IMvxViewsContainer>(container);
			iocProvider.RegisterSingleton<IMvxViewFinder>(container);
			iocProvider.RegisterSingleton<IMvxAndroidViewModelRequestTranslator>(container);
			iocProvider.RegisterSingleton<IMvxChildViewModelCache>(new MvxChildViewModelCache());
			iocProvider.RegisterSingleton<IMvxNavigationSerializer>(() => new MvxNavigationSerializer(iocProvider.Resolve<IMvxJsonConverter>()));
			container.AddAll(MvxViewsContainer.FindViews(GetViewAssemblies()));
			container.NamedViews = MvxViewsContainer.Views(GetViewAssemblies());
		}

		protected override void InitializeBindingBuilder(IMvxIoCProvider iocProvider)
		{
			var targets = new MvxTargetBindingFactoryRegistry();
			iocProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targets);
			iocProvider.RegisterSingleton<IMvxTargetBindingFactory>(targets);
			var converters = new MvxValueConverterRegistry();
			iocProvider.RegisterSingleton<IMvxValueConverterRegistry>(converters);
			iocProvider.RegisterSingleton<IMvxValueConverterLookup>(converters);
			var names = new MvxBindingNameRegistry();
			iocProvider.RegisterSingleton<IMvxBindingNameRegistry>(names);
			iocProvider.RegisterSingleton<IMvxBindingNameLookup>(names);
			MvxAndroidBindingBuilder.FillTargetFactories(targets);
			FillTargetFactories(targets);
			converters.Fill(ValueConverterAssemblies.SelectMany(a => a.CreatableTypes()));
			FillValueConverters(converters);
			MvxAndroidBindingBuilder.FillBindingNames(names);
			FillBindingNames(names);
		}

		protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
		{
		}

		protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
		{
		}

		protected virtual void FillBindingNames(IMvxBindingNameRegistry registry)
		{
		}

		protected override IMvxViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(GetViewAssemblies());
	}

	public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup where TApplication : class, IMvxApplication, new()
	{
		protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider) => iocProvider.IoCConstruct<TApplication>();

		public override IEnumerable<Assembly> GetViewModelAssemblies() => new[] { typeof(TApplication).Assembly };
	}

	public class MvxAndroidSetupSingleton : MvxSetupSingleton
	{
		private static Type setupType;
		private static MvxAndroidSetupSingleton instance;

		public static void RegisterSetupType<TMvxSetup>(params Assembly[] assemblies) where TMvxSetup : MvxAndroidSetup => setupType = typeof(TMvxSetup);

		// The app's one setup, made with the application context on first use.
		public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
		{
			if (instance != null)
				return instance;
			if (setupType == null)
				throw new MvvmCross.Exceptions.MvxException("No setup type is registered: the Application must call MvxAndroidSetupSingleton.RegisterSetupType");
			var setup = (MvxAndroidSetup)Activator.CreateInstance(setupType);
			setup.PlatformInitialize(applicationContext);
			return instance = new MvxAndroidSetupSingleton { Setup = setup };
		}

		// The app's process ended: the next start makes a new setup.
		internal static void ClearInstance() => instance = null;
	}
}

namespace MvvmCross.Platforms.Android.Views
{
	public abstract class MvxAndroidApplication : Application
	{
		protected MvxAndroidApplication()
		{
			RegisterSetup();
		}

		protected MvxAndroidApplication(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			RegisterSetup();
		}

		protected abstract void RegisterSetup();
	}

	public abstract class MvxAndroidApplication<TMvxAndroidSetup, TApplication> : MvxAndroidApplication
		where TMvxAndroidSetup : MvvmCross.Platforms.Android.Core.MvxAndroidSetup<TApplication>, new() where TApplication : class, IMvxApplication, new()
	{
		protected MvxAndroidApplication()
		{
		}

		protected MvxAndroidApplication(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override void RegisterSetup() => MvvmCross.Platforms.Android.Core.MvxAndroidSetupSingleton.RegisterSetupType<TMvxAndroidSetup>(GetType().Assembly);
	}
}
