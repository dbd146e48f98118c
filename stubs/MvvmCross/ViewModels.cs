// Stand-in for MvvmCross 8.x (not served here): MvvmCross.ViewModels (property change, view models and their lifecycle, requests, bundles, locator and loader).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Navigation.EventArguments;

namespace MvvmCross.ViewModels
{
	public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged, INotifyPropertyChanging
	{
		Task RaisePropertyChanged<T>(Expression<Func<T>> property);
		Task RaisePropertyChanged(string whichProperty = "");
		Task RaiseAllPropertiesChanged();
	}

	public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, IMvxNotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		public event PropertyChangingEventHandler PropertyChanging;

		public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
			return RaisePropertyChanged(((MemberExpression)body).Member.Name);
		}

		public virtual Task RaisePropertyChanged([CallerMemberName] string whichProperty = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));
			return Task.CompletedTask;
		}

		public virtual Task RaiseAllPropertiesChanged()
		{
			return RaisePropertyChanged(string.Empty);
		}

		protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(storage, value))
				return false;
			PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}
	}

	public interface IMvxViewModel
	{
		void ViewCreated();
		void ViewAppearing();
		void ViewAppeared();
		void ViewDisappearing();
		void ViewDisappeared();
		void ViewDestroy(bool viewFinishing = true);
		void Init(IMvxBundle parameters);
		void Start();
		void Prepare();
		Task Initialize();
		Task InitializeTask { get; set; }
	}

	public interface IMvxViewModel<in TParameter> : IMvxViewModel
	{
		void Prepare(TParameter parameter);
	}

	public interface IMvxViewModelResult<TResult> : IMvxViewModel
	{
		TaskCompletionSource<object> CloseCompletionSource { get; set; }
	}

	public interface IMvxViewModel<in TParameter, TResult> : IMvxViewModel<TParameter>, IMvxViewModelResult<TResult>
	{
	}

	public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
	{
		protected MvxViewModel()
		{
		}

		public Task InitializeTask { get; set; }

		public virtual void ViewCreated()
		{
		}

		public virtual void ViewAppearing()
		{
		}

		public virtual void ViewAppeared()
		{
		}

		public virtual void ViewDisappearing()
		{
		}

		public virtual void ViewDisappeared()
		{
		}

		public virtual void ViewDestroy(bool viewFinishing = true)
		{
		}

		public void Init(IMvxBundle parameters)
		{
			InitFromBundle(parameters);
		}

		protected virtual void InitFromBundle(IMvxBundle parameters)
		{
		}

		public virtual void Start()
		{
		}

		public virtual void Prepare()
		{
		}

		public virtual Task Initialize()
		{
			return Task.CompletedTask;
		}
	}

	public abstract class MvxViewModel<TParameter> : MvxViewModel, IMvxViewModel<TParameter>
	{
		public abstract void Prepare(TParameter parameter);
	}

	public abstract class MvxViewModelResult<TResult> : MvxViewModel, IMvxViewModelResult<TResult>
	{
		public TaskCompletionSource<object> CloseCompletionSource { get; set; }

		// A view that goes away before Close(vm, result) ends the caller's wait with no result.
		public override void ViewDestroy(bool viewFinishing = true)
		{
			if (viewFinishing)
				CloseCompletionSource?.TrySetCanceled();
			base.ViewDestroy(viewFinishing);
		}
	}

	public abstract class MvxViewModel<TParameter, TResult> : MvxViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
	{
		public abstract void Prepare(TParameter parameter);
	}

	public interface IMvxBundle
	{
		IDictionary<string, string> Data { get; }
	}

	public class MvxBundle : IMvxBundle
	{
		public MvxBundle(IDictionary<string, string> data = null)
		{
			Data = data ?? new Dictionary<string, string>();
		}

		public IDictionary<string, string> Data { get; }
	}

	public class MvxViewModelRequest
	{
		public MvxViewModelRequest()
		{
		}

		public MvxViewModelRequest(Type viewModelType)
		{
			ViewModelType = viewModelType;
		}

		public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle, IMvxBundle presentationBundle)
		{
			ViewModelType = viewModelType;
			ParameterValues = parameterBundle?.Data;
			PresentationValues = presentationBundle?.Data;
		}

		public Type ViewModelType { get; set; }
		public IDictionary<string, string> ParameterValues { get; set; }
		public IDictionary<string, string> PresentationValues { get; set; }

		public static MvxViewModelRequest GetDefaultRequest(Type viewModelType)
		{
			return new MvxViewModelRequest(viewModelType, null, null);
		}
	}

	public class MvxViewModelInstanceRequest : MvxViewModelRequest
	{
		public MvxViewModelInstanceRequest(Type viewModelType) : base(viewModelType)
		{
		}

		public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance) : base(viewModelInstance.GetType())
		{
			ViewModelInstance = viewModelInstance;
		}

		public IMvxViewModel ViewModelInstance { get; set; }
	}

	public interface IMvxChildViewModelCache
	{
		int Cache(IMvxViewModel viewModel);
		IMvxViewModel Get(int index);
		IMvxViewModel Get(Type viewModelType);
		bool Exists(Type viewModelType);
		void Remove(int index);
		void Remove(Type viewModelType);
	}

	public interface IMvxViewModelLocator
	{
		IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
		IMvxViewModel<TParameter> Load<TParameter>(Type viewModelType, TParameter param, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
		IMvxViewModel Reload(IMvxViewModel viewModel, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
	}

	public interface IMvxViewModelLocatorCollection
	{
		IMvxViewModelLocator FindViewModelLocator(MvxViewModelRequest request);
	}

	// Builds the view model through IoC and runs Init (bundle and legacy Init methods), Start, Prepare, Prepare(param), Initialize.
	public class MvxDefaultViewModelLocator : IMvxViewModelLocator
	{
		public virtual IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
			RunViewModelLifecycle(viewModel, parameterValues, () => { });
			return viewModel;
		}

		public virtual IMvxViewModel<TParameter> Load<TParameter>(Type viewModelType, TParameter param, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			var viewModel = (IMvxViewModel<TParameter>)Mvx.IoCProvider.IoCConstruct(viewModelType);
			RunViewModelLifecycle(viewModel, parameterValues, () => viewModel.Prepare(param));
			return viewModel;
		}

		public virtual IMvxViewModel Reload(IMvxViewModel viewModel, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			RunViewModelLifecycle(viewModel, parameterValues, () => { });
			return viewModel;
		}

		protected virtual void RunViewModelLifecycle(IMvxViewModel viewModel, IMvxBundle parameterValues, Action prepareWithParameter)
		{
			parameterValues = parameterValues ?? new MvxBundle();
			viewModel.Init(parameterValues);
			CallInitMethods(viewModel, parameterValues);
			viewModel.Start();
			viewModel.Prepare();
			prepareWithParameter();
			try
			{
				viewModel.InitializeTask = viewModel.Initialize();
			}
			catch (Exception e)
			{
				viewModel.InitializeTask = Task.FromException(e);
			}
		}

		// Public Init methods other than Init(IMvxBundle) get their arguments from the bundle by parameter name.
		private static void CallInitMethods(IMvxViewModel viewModel, IMvxBundle bundle)
		{
			var methods = viewModel.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
				.Where(m => m.Name == "Init" && !(m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(IMvxBundle)));
			foreach (var method in methods)
			{
				var arguments = method.GetParameters().Select(p => bundle.Data.TryGetValue(p.Name, out var text)
					? FromText(text, p.ParameterType)
					: p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
				method.Invoke(viewModel, arguments);
			}
		}

		private static object FromText(string text, Type type)
		{
			var target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string))
				return text;
			return target.IsEnum ? Enum.Parse(target, text, true) : Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
		}
	}

	public interface IMvxViewModelLoader
	{
		IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
		IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
		IMvxViewModel ReloadViewModel(IMvxViewModel viewModel, MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);
	}

	// Loads through the locator the application hands out (MvxApplication.CreateDefaultViewModelLocator).
	// An instance request that already holds its view model gives that view model back as it is.
	public class MvxViewModelLoader : IMvxViewModelLoader
	{
		private readonly IMvxViewModelLocatorCollection locatorCollection;

		public MvxViewModelLoader(IMvxViewModelLocatorCollection locatorCollection)
		{
			this.locatorCollection = locatorCollection;
		}

		public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
				return instanceRequest.ViewModelInstance;
			return locatorCollection.FindViewModelLocator(request).Load(request.ViewModelType, new MvxBundle(request.ParameterValues), savedState, navigationArgs);
		}

		public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
				return instanceRequest.ViewModelInstance;
			return locatorCollection.FindViewModelLocator(request).Load(request.ViewModelType, param, new MvxBundle(request.ParameterValues), savedState, navigationArgs);
		}

		public IMvxViewModel ReloadViewModel(IMvxViewModel viewModel, MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
		{
			return locatorCollection.FindViewModelLocator(request).Reload(viewModel, new MvxBundle(request.ParameterValues), savedState, navigationArgs);
		}
	}
}
