// Stand-in for MvvmCross 8.x (not served here): value converters and the binding-core types the shared code names.
using System;
using System.Collections;
using System.Globalization;

namespace MvvmCross.Converters
{
	public interface IMvxValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class MvxValueConverter : IMvxValueConverter
	{
		public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Convert((TFrom)value, targetType, parameter, culture);
		}

		protected abstract TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture);
	}
}

namespace MvvmCross.Binding.Bindings
{
	public interface IMvxBinding : IDisposable
	{
	}
}

namespace MvvmCross.Binding.Extensions
{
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
	}
}
