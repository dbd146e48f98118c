/*
 * Maps true to Gone and false to Visible, the reverse of VisibilityConverter.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class InvertedVisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        public const string Key = nameof(InvertedVisibilityConverter);

        protected override bool ConvertBack(ViewStates value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Gone maps back to true. Visible and Invisible both give false.
            return value == ViewStates.Gone;
        }

        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
