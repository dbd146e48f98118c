/*
 * Negates a bool in both directions, so a two-way binding round-trips: true becomes false on the
 * way to the view and true again on the way back.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class InvertedBooleanConverter : MvxValueConverter<bool, bool>
    {
        public const string Key = nameof(InvertedBooleanConverter);

        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
