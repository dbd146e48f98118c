// Stand-in for MvvmCross 8.x (not served here): Mvx, the IoC container (constructor injection, singletons, lazy singletons, dynamic types) and its registration helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MvvmCross.Exceptions;
using MvvmCross.IoC;

namespace MvvmCross
{
	public static class Mvx
	{
		public static IMvxIoCProvider IoCProvider => MvxIoCProvider.Instance;
	}
}

namespace MvvmCross.Base
{
	public static class MvxSingleton
	{
		public static void ClearAllSingletons()
		{
			MvxIoCProvider.Instance = null;
		}
	}
}

namespace MvvmCross.IoC
{
	public interface IMvxIoCProvider
	{
		T Resolve<T>() where T : class;
		object Resolve(Type type);
		bool TryResolve<T>(out T resolved) where T : class;
		bool TryResolve(Type type, out object resolved);
		T GetSingleton<T>() where T : class;
		void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
		void RegisterType(Type tFrom, Type tTo);
		void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
		void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class;
		void RegisterSingleton(Type tInterface, Func<object> theConstructor);
		T IoCConstruct<T>() where T : class;
		object IoCConstruct(Type type);
		void CallbackWhenRegistered<T>(Action action);
		void CallbackWhenRegistered<T>(Action<T> action) where T : class;
	}

	public class MvxIoCProvider : IMvxIoCProvider
	{
		internal static IMvxIoCProvider Instance;

		private readonly Dictionary<Type, Resolver> resolvers = new Dictionary<Type, Resolver>();
		private readonly Dictionary<Type, List<Action>> waiters = new Dictionary<Type, List<Action>>();

		public static IMvxIoCProvider Initialize()
		{
			return Instance ?? (Instance = new MvxIoCProvider());
		}

		private bool CanResolve(Type type)
		{
			lock (resolvers)
				return resolvers.ContainsKey(type);
		}

		public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

		public object Resolve(Type type)
		{
			if (TryResolve(type, out var resolved))
				return resolved;
			throw new MvxIoCResolveException($"Failed to resolve type {type.FullName}");
		}

		public bool TryResolve<T>(out T resolved) where T : class
		{
			var found = TryResolve(typeof(T), out var value);
			resolved = (T)value;
			return found;
		}

		public bool TryResolve(Type type, out object resolved)
		{
			Resolver resolver;
			lock (resolvers)
				resolvers.TryGetValue(type, out resolver);
			resolved = resolver?.Resolve();
			return resolver != null;
		}

		public T GetSingleton<T>() where T : class
		{
			Resolver resolver;
			lock (resolvers)
				resolvers.TryGetValue(typeof(T), out resolver);
			if (resolver == null || !resolver.Singleton)
				throw new MvxIoCResolveException($"No singleton registered for {typeof(T).FullName}");
			return (T)resolver.Resolve();
		}

		public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom => RegisterType(typeof(TFrom), typeof(TTo));

		public void RegisterType(Type tFrom, Type tTo) => Register(tFrom, new Resolver(() => IoCConstruct(tTo), false));

		public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class => Register(typeof(TInterface), new Resolver(() => theObject, true));

		public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class => Register(typeof(TInterface), new Resolver(() => theConstructor(), true));

		public void RegisterSingleton(Type tInterface, Func<object> theConstructor) => Register(tInterface, new Resolver(theConstructor, true));

		public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

		// Takes the public constructor with the most parameters that can all be resolved (or have defaults).
		public object IoCConstruct(Type type)
		{
			foreach (var constructor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public).OrderByDescending(c => c.GetParameters().Length))
			{
				var parameters = constructor.GetParameters();
				if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
					continue;
				var arguments = parameters.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray();
				try
				{
					return constructor.Invoke(arguments);
				}
				catch (TargetInvocationException e) when (e.InnerException != null)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			throw new MvxIoCResolveException($"Failed to construct {type.FullName}: no public constructor whose parameters can all be resolved");
		}

		public void CallbackWhenRegistered<T>(Action action)
		{
			lock (resolvers)
			{
				if (!resolvers.ContainsKey(typeof(T)))
				{
					if (!waiters.TryGetValue(typeof(T), out var list))
						waiters[typeof(T)] = list = new List<Action>();
					list.Add(action);
					return;
				}
			}
			action();
		}

		public void CallbackWhenRegistered<T>(Action<T> action) where T : class => CallbackWhenRegistered<T>(() => action(Resolve<T>()));

		private void Register(Type type, Resolver resolver)
		{
			List<Action> waiting;
			lock (resolvers)
			{
				resolvers[type] = resolver;
				if (waiters.TryGetValue(type, out waiting))
					waiters.Remove(type);
			}
			waiting?.ForEach(a => a());
		}

		private sealed class Resolver
		{
			private readonly Func<object> create;
			private object instance;
			private bool created;
			private bool creating;

			public Resolver(Func<object> create, bool singleton)
			{
				this.create = create;
				Singleton = singleton;
			}

			public bool Singleton { get; }

			public object Resolve()
			{
				if (!Singleton)
					return create();
				lock (this)
				{
					if (created)
						return instance;
					if (creating)
						throw new MvxIoCResolveException("Circular reference while constructing a singleton");
					creating = true;
					try
					{
						instance = create();
						created = true;
					}
					finally
					{
						creating = false;
					}
					return instance;
				}
			}
		}
	}

	public static class MvxIoCContainerExtensions
	{
		public static void LazyConstructAndRegisterSingleton<TInterface, TType>(this IMvxIoCProvider ioc)
			where TInterface : class where TType : class, TInterface
		{
			ioc.RegisterSingleton<TInterface>(() => ioc.IoCConstruct<TType>());
		}

		public static void LazyConstructAndRegisterSingleton<TInterface>(this IMvxIoCProvider ioc, Func<TInterface> constructor)
			where TInterface : class
		{
			ioc.RegisterSingleton(constructor);
		}

		public static TType ConstructAndRegisterSingleton<TInterface, TType>(this IMvxIoCProvider ioc)
			where TInterface : class where TType : class, TInterface
		{
			var instance = ioc.IoCConstruct<TType>();
			ioc.RegisterSingleton<TInterface>(instance);
			return instance;
		}
	}

	public static class MvxTypeExtensions
	{
		public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
		{
			Type[] types;
			try
			{
				types = assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				types = e.Types.Where(t => t != null).ToArray();
			}
			return types.Where(t => !t.IsAbstract && !t.IsInterface && t.GetConstructors(BindingFlags.Instance | BindingFlags.Public).Any());
		}

		public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
		{
			return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
		}

		public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
		{
			return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
		}

		public static void RegisterAsDynamic(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			foreach (var pair in pairs)
				foreach (var serviceType in pair.ServiceTypes)
					Mvx.IoCProvider.RegisterType(serviceType, pair.ImplementationType);
		}

		// One instance per implementation type, shared by all of its interfaces.
		public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			foreach (var pair in pairs)
			{
				var shared = new Lazy<object>(() => Mvx.IoCProvider.IoCConstruct(pair.ImplementationType), System.Threading.LazyThreadSafetyMode.PublicationOnly);
				foreach (var serviceType in pair.ServiceTypes)
					Mvx.IoCProvider.RegisterSingleton(serviceType, () => shared.Value);
			}
		}

		public class ServiceTypeAndImplementationTypePair
		{
			public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
			{
				ServiceTypes = serviceTypes;
				ImplementationType = implementationType;
			}

			public List<Type> ServiceTypes { get; }
			public Type ImplementationType { get; }
		}
	}
}
