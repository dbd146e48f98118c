/*
 * Maps true to Visible and false to Gone, so hidden views take no layout space.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class VisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        public const string Key = nameof(VisibilityConverter);

        protected override bool ConvertBack(ViewStates value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true. Gone and Invisible both give false.
            return value == ViewStates.Visible;
        }

        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
