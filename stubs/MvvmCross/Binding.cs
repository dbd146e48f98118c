// Stand-in for MvvmCross 8.x (not served here): value converters and their registry, and the shared types of the
// binding engine (modes, descriptions, the binding-context owner interfaces).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MvvmCross.Converters
{
	public interface IMvxValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class MvxValueConverter : IMvxValueConverter
	{
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
	}

	public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
			Convert(value is TFrom from ? from : default, targetType, parameter, culture);

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
			ConvertBack(value is TTo to ? to : default, targetType, parameter, culture);

		protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
		protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
	}

	// What a converter returns to leave the target as it is.
	public static class MvxBindingConstant
	{
		public static readonly object UnsetValue = new object();
		public static readonly object DoNothing = new object();
	}

	public interface IMvxValueConverterLookup
	{
		IMvxValueConverter Find(string converterName);
	}

	public interface IMvxValueConverterRegistry : MvvmCross.Base.IMvxNamedInstanceRegistry<IMvxValueConverter>
	{
	}

	public class MvxValueConverterRegistry : IMvxValueConverterRegistry, IMvxValueConverterLookup
	{
		private readonly Dictionary<string, IMvxValueConverter> converters = new Dictionary<string, IMvxValueConverter>();

		public void AddOrOverwrite(string name, IMvxValueConverter converter) => converters[name] = converter;

		public IMvxValueConverter Find(string converterName) =>
			converterName != null && converters.TryGetValue(converterName, out var converter) ? converter : null;

		// A converter type's name without its "ValueConverter" or "Converter" ending, as MvvmCross names them.
		public void Fill(IEnumerable<Type> types)
		{
			foreach (var type in types.Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null))
			{
				var name = type.Name.EndsWith("ValueConverter") ? type.Name.Substring(0, type.Name.Length - "ValueConverter".Length)
					: type.Name.EndsWith("Converter") ? type.Name.Substring(0, type.Name.Length - "Converter".Length) : type.Name;
				AddOrOverwrite(name, (IMvxValueConverter)Activator.CreateInstance(type));
			}
		}
	}
}

namespace MvvmCross.Base
{
	public interface IMvxNamedInstanceRegistry<in T>
	{
		void AddOrOverwrite(string name, T instance);
	}

	public interface IMvxDataConsumer
	{
		object DataContext { get; set; }
	}

	public static class MvxDelegateExtensions
	{
		public static void Raise(this EventHandler eventHandler, object sender) => eventHandler?.Invoke(sender, EventArgs.Empty);

		public static void Raise<T>(this EventHandler<MvxValueEventArgs<T>> eventHandler, object sender, T value) =>
			eventHandler?.Invoke(sender, new MvxValueEventArgs<T>(value));
	}

	public static class MvxObjectExtensions
	{
		public static void DisposeIfDisposable(this object thing) => (thing as IDisposable)?.Dispose();
	}
}

namespace MvvmCross.Binding
{
	public enum MvxBindingMode
	{
		Default,
		TwoWay,
		OneWay,
		OneTime,
		OneWayToSource,
	}
}

namespace MvvmCross.Binding.Attributes
{
	// Marks a view property that is set back to null when its bindings are cleared.
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class MvxSetToNullAfterBindingAttribute : Attribute
	{
	}
}

namespace MvvmCross.Binding.Bindings
{
	public interface IMvxBinding : IDisposable
	{
	}

	public interface IMvxUpdateableBinding : IMvxBinding, MvvmCross.Base.IMvxDataConsumer
	{
	}

	public abstract class MvxBinding : IMvxBinding
	{
		~MvxBinding()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
		}
	}

	// One binding as a layout or a fluent description states it.
	public class MvxBindingDescription
	{
		public string TargetName { get; set; }
		public string SourcePath { get; set; }
		public MvvmCross.Converters.IMvxValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }
		public object FallbackValue { get; set; }
		public MvxBindingMode Mode { get; set; }
	}
}

namespace MvvmCross.Binding.Extensions
{
	public interface IMvxEditableTextView
	{
		string CurrentText { get; }
	}

	public static class MvxEnumerableExtensions
	{
		public static int GetPosition(this IEnumerable items, object item)
		{
			var position = 0;
			foreach (var candidate in items)
			{
				if (Equals(candidate, item))
					return position;
				position++;
			}
			return -1;
		}

		public static int Count(this IEnumerable items) => items == null ? 0 : Enumerable.Count(items.Cast<object>());

		public static object ElementAt(this IEnumerable items, int position) => Enumerable.ElementAt(items.Cast<object>(), position);
	}
}
