/*
 * Passes a nullable decimal and a string parameter to StringsHelper.Decline for display. Null
 * yields an empty string.
 */
using System;
using System.Globalization;
using Caldavex.Core.Helpers;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class DeclineConverter : MvxValueConverter<decimal?, string>
    {
        public const string Key = nameof(DeclineConverter);

        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value.HasValue)
                return string.Empty;

            // The value is truncated to int first, so 2.9 is passed as 2. A parameter that is not
            // a string throws InvalidCastException.
            return StringsHelper.Decline((int)value, (string)parameter);
        }
    }
}
