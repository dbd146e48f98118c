// Stand-in for MvvmCross 8.x (not served here): navigation service and routes, presenters and hints, view finder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
	public interface IMvxNavigationService
	{
		Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
		Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
		Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
		Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel;
		Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>;
		Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
			where TViewModel : IMvxViewModel<TParameter, TResult> where TResult : class;
		Task<bool> Navigate(string path, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
		Task<bool> Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
		Task<bool> CanNavigate(string path);
		Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
		Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default) where TResult : class;
		Task<bool> ChangePresentation(MvxPresentationHint hint, CancellationToken cancellationToken = default);
	}

	public interface IMvxNavigationFacade
	{
		Task<MvxViewModelRequest> BuildViewModelRequest(string url, IDictionary<string, string> currentParameters);
	}

	// Route of a string path: [assembly: MvxNavigation(typeof(ViewModelOrFacade), @"regex")], read by MvxNavigationService.LoadRoutes.
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class MvxNavigationAttribute : Attribute
	{
		public MvxNavigationAttribute(Type viewModelOrFacade, string urlRegex)
		{
			ViewModelOrFacade = viewModelOrFacade;
			UrlRegex = urlRegex;
		}

		public Type ViewModelOrFacade { get; }
		public string UrlRegex { get; }
	}

	// Loads each view model through IMvxViewModelLoader (so the application's locator applies) and hands the
	// request to the registered IMvxViewPresenter. With no presenter registered, requests are accepted unshown.
	public class MvxNavigationService : IMvxNavigationService
	{
		public MvxNavigationService(IMvxViewModelLoader viewModelLoader, IMvxIoCProvider iocProvider)
		{
			ViewModelLoader = viewModelLoader;
			IocProvider = iocProvider;
		}

		protected IMvxViewModelLoader ViewModelLoader { get; }
		protected IMvxIoCProvider IocProvider { get; }

		// Regex of the path -> view model type or IMvxNavigationFacade type; the first match wins.
		public IDictionary<Regex, Type> Routes { get; } = new Dictionary<Regex, Type>();

		public void LoadRoutes(IEnumerable<Assembly> assemblies)
		{
			foreach (var route in assemblies.SelectMany(a => a.GetCustomAttributes<MvxNavigationAttribute>()))
				Routes[new Regex(route.UrlRegex, RegexOptions.IgnoreCase | RegexOptions.Singleline)] = route.ViewModelOrFacade;
		}

		public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
		{
			var request = new MvxViewModelInstanceRequest(viewModel) { PresentationValues = presentationBundle?.Data };
			ViewModelLoader.ReloadViewModel(viewModel, request, null, new MvxNavigateEventArgs(cancellationToken));
			return Show(request);
		}

		public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
		{
			var request = new MvxViewModelInstanceRequest(viewModelType) { PresentationValues = presentationBundle?.Data };
			request.ViewModelInstance = ViewModelLoader.LoadViewModel(request, null, new MvxNavigateEventArgs(cancellationToken));
			return Show(request);
		}

		public Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
		{
			var request = new MvxViewModelInstanceRequest(viewModelType) { PresentationValues = presentationBundle?.Data };
			request.ViewModelInstance = ViewModelLoader.LoadViewModel(request, param, null, new MvxNavigateEventArgs(cancellationToken));
			return Show(request);
		}

		public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel
		{
			return Navigate(typeof(TViewModel), presentationBundle, cancellationToken);
		}

		public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>
		{
			return Navigate(typeof(TViewModel), param, presentationBundle, cancellationToken);
		}

		// Completes when the view model calls Close(vm, result); default when the view goes away first or is not shown.
		public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
			where TViewModel : IMvxViewModel<TParameter, TResult> where TResult : class
		{
			var request = new MvxViewModelInstanceRequest(typeof(TViewModel)) { PresentationValues = presentationBundle?.Data };
			var viewModel = (IMvxViewModelResult<TResult>)ViewModelLoader.LoadViewModel(request, param, null, new MvxNavigateEventArgs(cancellationToken));
			request.ViewModelInstance = viewModel;
			var closed = new TaskCompletionSource<object>();
			viewModel.CloseCompletionSource = closed;
			if (!await Show(request))
				return default;
			try
			{
				return (TResult)await closed.Task;
			}
			catch (OperationCanceledException)
			{
				return default;
			}
		}

		public async Task<bool> Navigate(string path, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
		{
			var request = await RouteRequest(path, presentationBundle);
			if (request == null)
				return false;
			request.ViewModelInstance = ViewModelLoader.LoadViewModel(request, null, new MvxNavigateEventArgs(cancellationToken));
			return await Show(request);
		}

		public async Task<bool> Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
		{
			var request = await RouteRequest(path, presentationBundle);
			if (request == null)
				return false;
			request.ViewModelInstance = ViewModelLoader.LoadViewModel(request, param, null, new MvxNavigateEventArgs(cancellationToken));
			return await Show(request);
		}

		public Task<bool> CanNavigate(string path)
		{
			return Task.FromResult(FindRoute(path).Key != null);
		}

		public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
		{
			return IocProvider.TryResolve(out IMvxViewPresenter presenter) ? presenter.Close(viewModel) : Task.FromResult(true);
		}

		public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default) where TResult : class
		{
			viewModel.CloseCompletionSource?.TrySetResult(result);
			return Close(viewModel, cancellationToken);
		}

		public Task<bool> ChangePresentation(MvxPresentationHint hint, CancellationToken cancellationToken = default)
		{
			return IocProvider.TryResolve(out IMvxViewPresenter presenter) ? presenter.ChangePresentation(hint) : Task.FromResult(true);
		}

		protected virtual Task<bool> Show(MvxViewModelInstanceRequest request)
		{
			return IocProvider.TryResolve(out IMvxViewPresenter presenter) ? presenter.Show(request) : Task.FromResult(true);
		}

		private KeyValuePair<Regex, Type> FindRoute(string path)
		{
			return Routes.FirstOrDefault(r => r.Key.IsMatch(path ?? string.Empty));
		}

		// Query string values and named regex groups become the request's parameter values;
		// a facade route builds the request itself. Null when no route matches.
		private async Task<MvxViewModelInstanceRequest> RouteRequest(string path, IMvxBundle presentationBundle)
		{
			var route = FindRoute(path);
			if (route.Key == null)
				return null;
			var parameters = new Dictionary<string, string>();
			var query = path.IndexOf('?');
			if (query >= 0)
			{
				foreach (var pair in path.Substring(query + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
				{
					var parts = pair.Split(new[] { '=' }, 2);
					parameters[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
				}
			}
			var match = route.Key.Match(path);
			foreach (var name in route.Key.GetGroupNames().Where(n => !int.TryParse(n, out _)))
				parameters[name] = match.Groups[name].Value;

			var built = typeof(IMvxNavigationFacade).IsAssignableFrom(route.Value)
				? await ((IMvxNavigationFacade)IocProvider.IoCConstruct(route.Value)).BuildViewModelRequest(path, parameters)
				: new MvxViewModelRequest(route.Value) { ParameterValues = parameters };
			if (built == null)
				return null;
			var request = built as MvxViewModelInstanceRequest
				?? new MvxViewModelInstanceRequest(built.ViewModelType) { ParameterValues = built.ParameterValues, PresentationValues = built.PresentationValues };
			if (presentationBundle != null)
				request.PresentationValues = presentationBundle.Data;
			return request;
		}
	}
}

namespace MvvmCross.Navigation.EventArguments
{
	public interface IMvxNavigateEventArgs
	{
		CancellationToken CancellationToken { get; }
	}

	public class MvxNavigateEventArgs : EventArgs, IMvxNavigateEventArgs
	{
		public MvxNavigateEventArgs(CancellationToken cancellationToken = default)
		{
			CancellationToken = cancellationToken;
		}

		public CancellationToken CancellationToken { get; }
	}
}

namespace MvvmCross.Presenters
{
	public interface IMvxViewPresenter
	{
		Task<bool> Show(MvxViewModelRequest request);
		Task<bool> ChangePresentation(MvxPresentationHint hint);
		Task<bool> Close(IMvxViewModel viewModel);
		void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint;
	}
}

namespace MvvmCross.ViewModels
{
	public abstract class MvxPresentationHint
	{
		protected MvxPresentationHint() : this(new MvxBundle())
		{
		}

		protected MvxPresentationHint(MvxBundle body)
		{
			Body = body;
		}

		protected MvxPresentationHint(IDictionary<string, string> hints) : this(new MvxBundle(hints))
		{
		}

		public MvxBundle Body { get; }
	}
}

namespace MvvmCross.Presenters.Hints
{
	public class MvxClosePresentationHint : MvxPresentationHint
	{
		public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
		{
			ViewModelToClose = viewModelToClose;
		}

		public IMvxViewModel ViewModelToClose { get; }
	}
}

namespace MvvmCross.Presenters.Attributes
{
	public interface IMvxPresentationAttribute
	{
		Type ViewType { get; set; }
		Type ViewModelType { get; set; }
	}

	public abstract class MvxBasePresentationAttribute : Attribute, IMvxPresentationAttribute
	{
		public Type ViewType { get; set; }
		public Type ViewModelType { get; set; }
	}
}
