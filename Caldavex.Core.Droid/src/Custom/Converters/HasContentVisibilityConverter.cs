using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    /// <summary>
    /// Конвертер, SetValueImpl которого обеспечивает визуализацию ключу (см.HasContent)
    /// Установил стандартный код, при необходимости можно расширить
    /// </summary>
    public class HasContentVisibilityConverter : IMvxValueConverter
    {
        public const string Key = nameof(HasContentVisibilityConverter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only. UnsetValue leaves the source unchanged.
            return MvxBindingConstant.UnsetValue;
        }

        /// <summary>
        /// Hides the view for null or an empty string. Any other value shows it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //Скрываем если данные не загружены (Value=null) либо он имеет длину равную 0
            if (value is string valueAsString)
            { 
                return valueAsString.Length == 0 ? ViewStates.Gone : ViewStates.Visible;
            }

            return value is null ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
