// Stand-in for MvvmCross 8.x (not served here): MvxApplication, app start and a minimal platform-free MvxSetup.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Json;
using MvvmCross.Plugin.Location;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.ResourceLoader;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.ViewModels
{
	public interface IMvxApplication : IMvxViewModelLocatorCollection
	{
		void Initialize();
	}

	public abstract class MvxApplication : IMvxApplication
	{
		private IMvxViewModelLocator defaultLocator;

		public virtual void Initialize()
		{
		}

		public IMvxViewModelLocator FindViewModelLocator(MvxViewModelRequest request)
		{
			return defaultLocator ?? (defaultLocator = CreateDefaultViewModelLocator());
		}

		protected virtual IMvxViewModelLocator CreateDefaultViewModelLocator()
		{
			return new MvxDefaultViewModelLocator();
		}

		protected IEnumerable<Type> CreatableTypes(Assembly assembly)
		{
			return assembly.CreatableTypes();
		}

		protected void RegisterAppStart(IMvxAppStart appStart)
		{
			Mvx.IoCProvider.RegisterSingleton(appStart);
		}
	}

	public interface IMvxAppStart
	{
		Task StartAsync(object hint = null);
	}

	public abstract class MvxAppStart : IMvxAppStart
	{
		private int started;

		protected MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
		{
		}

		// Runs once: a second call does nothing.
		public virtual Task StartAsync(object hint = null)
		{
			return Interlocked.CompareExchange(ref started, 1, 0) == 1 ? Task.CompletedTask : NavigateToFirstViewModel(hint);
		}

		protected abstract Task NavigateToFirstViewModel(object hint = null);
	}
}

namespace MvvmCross.Core
{
	// Platform-free setup: the IoC container, the default services and plugins, the application
	// (Initialize) and the routes. A platform setup overrides the hooks.
	public abstract class MvxSetup
	{
		protected IMvxIoCProvider IocProvider { get; private set; }

		public virtual void InitializePrimary()
		{
			IocProvider = MvxIoCProvider.Initialize();
			IocProvider.RegisterSingleton(IocProvider);
			IocProvider.RegisterSingleton<ILoggerFactory>(NullLoggerFactory.Instance);
			InitializeFirstChance(IocProvider);
		}

		public virtual void InitializeSecondary()
		{
			var ioc = IocProvider;
			ioc.RegisterSingleton(CreateMainThreadDispatcher());
			ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
			ioc.RegisterType<IMvxJsonConverter, MvxJsonConverter>();
			ioc.LazyConstructAndRegisterSingleton<IMvxResourceLoader, MvxResourceLoader>();
			ioc.LazyConstructAndRegisterSingleton<IMvxLocationWatcher, MvxLocationWatcher>();
			var app = CreateApp(ioc);
			ioc.RegisterSingleton(app);
			ioc.RegisterSingleton<IMvxViewModelLocatorCollection>(app);
			ioc.LazyConstructAndRegisterSingleton<IMvxViewModelLoader, MvxViewModelLoader>();
			ioc.LazyConstructAndRegisterSingleton<IMvxNavigationService, MvxNavigationService>();
			InitializeViewsContainer(ioc);
			InitializeBindingBuilder(ioc);
			var presenter = CreateViewPresenter();
			if (presenter != null)
				ioc.RegisterSingleton(presenter);
			InitializeApp(app);
			(ioc.Resolve<IMvxNavigationService>() as MvxNavigationService)?.LoadRoutes(GetViewModelAssemblies());
			InitializeLastChance(ioc);
		}

		protected virtual IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher()
		{
			return MvxInlineMainThreadDispatcher.Instance;
		}

		protected virtual void InitializeViewsContainer(IMvxIoCProvider iocProvider)
		{
		}

		protected virtual void InitializeBindingBuilder(IMvxIoCProvider iocProvider)
		{
		}

		protected virtual void InitializeLastChance(IMvxIoCProvider iocProvider)
		{
		}

		protected abstract IMvxApplication CreateApp(IMvxIoCProvider iocProvider);

		protected virtual IMvxViewPresenter CreateViewPresenter()
		{
			return null;
		}

		protected virtual void InitializeApp(IMvxApplication app)
		{
			app.Initialize();
		}

		public virtual IEnumerable<Assembly> GetViewModelAssemblies()
		{
			return new[] { IocProvider.Resolve<IMvxApplication>().GetType().Assembly };
		}

		protected virtual void InitializeFirstChance(IMvxIoCProvider iocProvider)
		{
		}
	}

	// The one setup of the app: initialized once, on first need.
	public class MvxSetupSingleton
	{
		private readonly object initializing = new object();
		private bool initialized;

		protected MvxSetupSingleton()
		{
		}

		protected MvxSetup Setup { get; set; }

		public virtual void EnsureInitialized()
		{
			lock (initializing)
			{
				if (initialized)
					return;
				initialized = true;
				Setup.InitializePrimary();
				Setup.InitializeSecondary();
			}
		}
	}

	// What a splash screen implements to hear that the setup is done.
	public interface IMvxSetupMonitor
	{
		Task InitializationComplete();
	}
}
