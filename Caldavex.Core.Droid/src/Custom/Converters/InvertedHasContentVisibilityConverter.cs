using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    /// <summary>
    /// Конвертер, SetValueImpl которого имеет обратный контроль видимости ключу (см.HasContent)
    /// Установил стандартный код, при необходимости можно расширить
    /// </summary>
    public class InvertedHasContentVisibilityConverter : IMvxValueConverter
    {
        public const string Key = nameof(InvertedHasContentVisibilityConverter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only. UnsetValue leaves the source unchanged.
            return MvxBindingConstant.UnsetValue;
        }

        /// <summary>
        /// The view stays visible while there is no content, which is the reverse of
        /// HasContentVisibilityConverter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //Оставляем визуально присутствующим если данные не загружены (Value=null) либо их длина равна 0
            if (value is string valueAsString)
            {
                // Only an empty string counts as no content. Whitespace still counts as content
                // and hides the view.
                return valueAsString.Length == 0 ? ViewStates.Visible : ViewStates.Gone;
            }

            // Any non-null, non-string value counts as content, including 0 and empty collections.
            return value == null ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
