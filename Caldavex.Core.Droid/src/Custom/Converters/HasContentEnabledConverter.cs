using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    /// <summary>
    /// Конвертер, SetValueImpl которого обеспечивает доступность по ключу (см.HasContent)
    /// Установил стандартный код, при необходимости можно расширить
    /// </summary>
    public class HasContentEnabledConverter : IMvxValueConverter
    {
        public const string Key = nameof(HasContentEnabledConverter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }

        /// <summary>
        /// Returns a bool. It is false for null or an empty string and true for anything else.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //disable если данные не загружены (Value=null) либо он имеет длину равную 0
            return value is string valueAsString ?
                        (valueAsString.Length != 0) :
                         value != null;
        }
    }
}
