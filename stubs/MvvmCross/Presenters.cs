// Stand-in for MvvmCross 8.x (not served here): the attribute presenter (each view's presentation attribute picks
// the show and close actions), and the views container that maps view models to views.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Presenters.Attributes;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Views
{
	public interface IMvxView
	{
		IMvxViewModel ViewModel { get; set; }
	}

	public interface IMvxView<TViewModel> : IMvxView where TViewModel : class, IMvxViewModel
	{
		new TViewModel ViewModel { get; set; }
	}

	public interface IMvxViewFinder
	{
		Type GetViewType(Type viewModelType);
	}

	public interface IMvxViewsContainer : IMvxViewFinder
	{
		void Add(Type viewModelType, Type viewType);
		void AddAll(IDictionary<Type, Type> viewModelViewLookup);
	}

	// View model type -> view type; a later entry for a view model replaces the earlier one.
	public class MvxViewsContainer : IMvxViewsContainer
	{
		private readonly Dictionary<Type, Type> bindingMap = new Dictionary<Type, Type>();

		public void Add(Type viewModelType, Type viewType) => bindingMap[viewModelType] = viewType;

		// The view model a view was registered for, if any.
		protected Type BindingMapKeyFor(Type viewType) => bindingMap.FirstOrDefault(p => p.Value == viewType).Key;

		public void AddAll(IDictionary<Type, Type> viewModelViewLookup)
		{
			foreach (var pair in viewModelViewLookup)
				Add(pair.Key, pair.Value);
		}

		public Type GetViewType(Type viewModelType)
		{
			if (viewModelType != null && bindingMap.TryGetValue(viewModelType, out var viewType))
				return viewType;
			// MvvmCross's name convention for the other views: "XFragment", "XActivity" or "XView" is the view of "XViewModel".
			var name = viewModelType?.Name.EndsWith("ViewModel") == true ? viewModelType.Name.Substring(0, viewModelType.Name.Length - 9) : null;
			viewType = name == null ? null : NamedViews.FirstOrDefault(v => !bindingMap.ContainsValue(v) && new[] { "Fragment", "Activity", "View" }.Any(p => v.Name == name + p));
			return viewType ?? throw new KeyNotFoundException($"Could not find view for {viewModelType}");
		}

		// The views of the view assemblies, for the name convention.
		public IEnumerable<Type> NamedViews { get; set; } = Type.EmptyTypes;

		// The views of the assemblies, each with its view model: [MvxViewFor], or the concrete view model its
		// IMvxView<TViewModel> names.
		public static IDictionary<Type, Type> FindViews(IEnumerable<Assembly> viewAssemblies)
		{
			var found = new Dictionary<Type, Type>();
			foreach (var view in Views(viewAssemblies))
			{
				var viewModel = view.GetCustomAttribute<MvxViewForAttribute>()?.ViewModel
					?? view.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxView<>))
						.Select(i => i.GetGenericArguments()[0]).FirstOrDefault(t => !t.IsInterface && !t.IsAbstract);
				if (viewModel != null)
					found[viewModel] = view;
			}
			return found;
		}

		public static IEnumerable<Type> Views(IEnumerable<Assembly> viewAssemblies) =>
			viewAssemblies.Distinct().SelectMany(a => a.CreatableTypes()).Where(t => typeof(IMvxView).IsAssignableFrom(t)).ToList();
	}
}

namespace MvvmCross.ViewModels
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MvxViewForAttribute : Attribute
	{
		public MvxViewForAttribute(Type viewModel)
		{
			ViewModel = viewModel;
		}

		public Type ViewModel { get; }
	}

	public class MvxNullViewModel : MvxViewModel
	{
	}

	public interface IMvxNavigationSerializer
	{
		MvvmCross.Base.IMvxTextSerializer Serializer { get; }
	}

	public class MvxNavigationSerializer : IMvxNavigationSerializer
	{
		public MvxNavigationSerializer(MvvmCross.Base.IMvxTextSerializer serializer)
		{
			Serializer = serializer;
		}

		public MvvmCross.Base.IMvxTextSerializer Serializer { get; }
	}

	// View models handed from the navigation to the view that will show them, by key.
	public class MvxChildViewModelCache : IMvxChildViewModelCache
	{
		private readonly Dictionary<int, IMvxViewModel> cache = new Dictionary<int, IMvxViewModel>();
		private int next;

		public int Cache(IMvxViewModel viewModel)
		{
			lock (cache)
			{
				cache[++next] = viewModel;
				return next;
			}
		}

		public IMvxViewModel Get(int index)
		{
			lock (cache)
				return cache.TryGetValue(index, out var viewModel) ? viewModel : null;
		}

		public IMvxViewModel Get(Type viewModelType)
		{
			lock (cache)
				return cache.Values.FirstOrDefault(v => v.GetType() == viewModelType);
		}

		public bool Exists(Type viewModelType) => Get(viewModelType) != null;

		public void Remove(int index)
		{
			lock (cache)
				cache.Remove(index);
		}

		public void Remove(Type viewModelType)
		{
			lock (cache)
				foreach (var key in cache.Where(p => p.Value.GetType() == viewModelType).Select(p => p.Key).ToList())
					cache.Remove(key);
		}
	}
}

namespace MvvmCross.Base
{
	public interface IMvxTextSerializer
	{
		T DeserializeObject<T>(string inputText);
		object DeserializeObject(Type type, string inputText);
		string SerializeObject(object toSerialise);
	}
}

namespace MvvmCross.Presenters
{
	public class MvxPresentationAttributeAction
	{
		public Func<Type, IMvxPresentationAttribute, MvxViewModelRequest, Task<bool>> ShowAction { get; set; }
		public Func<IMvxViewModel, IMvxPresentationAttribute, Task<bool>> CloseAction { get; set; }
	}

	public static class MvxPresentationAttributeExtensions
	{
		public static MvxBasePresentationAttribute GetBasePresentationAttribute(this Type fromViewType) =>
			fromViewType.GetCustomAttributes(typeof(MvxBasePresentationAttribute), true).FirstOrDefault() as MvxBasePresentationAttribute;

		public static void Register<TAttribute>(this IDictionary<Type, MvxPresentationAttributeAction> dictionary,
			Func<Type, TAttribute, MvxViewModelRequest, Task<bool>> showAction, Func<IMvxViewModel, TAttribute, Task<bool>> closeAction)
			where TAttribute : class, IMvxPresentationAttribute
		{
			dictionary[typeof(TAttribute)] = new MvxPresentationAttributeAction
			{
				ShowAction = (view, attribute, request) => showAction(view, (TAttribute)attribute, request),
				CloseAction = (viewModel, attribute) => closeAction(viewModel, (TAttribute)attribute),
			};
		}
	}

	// Shows a request with the action its view's presentation attribute stands for (declared on the view, or made
	// from the view's kind), and hands hints to the handlers added for their type.
	public abstract class MvxAttributeViewPresenter : IMvxViewPresenter
	{
		private readonly Dictionary<Type, Func<MvxPresentationHint, Task<bool>>> hintHandlers = new Dictionary<Type, Func<MvxPresentationHint, Task<bool>>>();
		private IDictionary<Type, MvxPresentationAttributeAction> actions;

		protected IMvxViewsContainer ViewsContainer => Mvx.IoCProvider.Resolve<IMvxViewsContainer>();

		public IDictionary<Type, MvxPresentationAttributeAction> AttributeTypesToActionsDictionary
		{
			get
			{
				if (actions == null)
				{
					actions = new Dictionary<Type, MvxPresentationAttributeAction>();
					RegisterAttributeTypes();
				}
				return actions;
			}
		}

		public abstract void RegisterAttributeTypes();

		public abstract MvxBasePresentationAttribute CreatePresentationAttribute(Type viewModelType, Type viewType);

		public virtual MvxBasePresentationAttribute GetPresentationAttribute(MvxViewModelRequest request)
		{
			var viewType = ViewsContainer.GetViewType(request.ViewModelType);
			var attribute = viewType.GetBasePresentationAttribute() ?? CreatePresentationAttribute(request.ViewModelType, viewType);
			attribute.ViewType = attribute.ViewType ?? viewType;
			attribute.ViewModelType = attribute.ViewModelType ?? request.ViewModelType;
			return attribute;
		}

		public virtual Task<bool> Show(MvxViewModelRequest request)
		{
			var attribute = GetPresentationAttribute(request);
			return AttributeTypesToActionsDictionary[attribute.GetType()].ShowAction(attribute.ViewType, attribute, request);
		}

		public virtual Task<bool> Close(IMvxViewModel viewModel)
		{
			var attribute = GetPresentationAttribute(new MvxViewModelInstanceRequest(viewModel));
			return AttributeTypesToActionsDictionary[attribute.GetType()].CloseAction(viewModel, attribute);
		}

		public virtual async Task<bool> ChangePresentation(MvxPresentationHint hint)
		{
			foreach (var handler in hintHandlers.Where(h => h.Key.IsInstanceOfType(hint)).Select(h => h.Value).ToList())
				if (await handler(hint))
					return true;
			if (hint is MvxClosePresentationHint close)
				return await Close(close.ViewModelToClose);
			return false;
		}

		public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint =>
			hintHandlers[typeof(THint)] = hint => action((THint)hint);
	}
}
