/*
 * Shows a nullable decimal as a nullable int and converts the int back to a decimal.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class DecimalToIntConverter : MvxValueConverter<decimal?, int?>
    {
        public const string Key = nameof(DecimalToIntConverter);

        protected override decimal? ConvertBack(int? value, Type targetType, object parameter, CultureInfo culture)
        {
            // Every int? widens implicitly to decimal?, so this direction cannot fail.
            return value;
        }

        protected override int? Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // The cast truncates toward zero, so 3.7 gives 3 and -3.7 gives -3. A value outside
            // the int range throws OverflowException.
            return (int)value;
        }
    }
}
