using System;
using System.Globalization;
using Caldavex.Core.Helpers;
using Caldavex.PublicApi.SDK;
using MvvmCross.Converters;

namespace Caldavex.Module.Offers.Droid.Custom;

/// <summary>
/// Shows an offer's validity as one date range text, from its begin and end.
/// </summary>
public class DateRangeStringConverter : MvxValueConverter<OfferModel, string>
{
    public const string Key = "DateRangeStringConverter";

    protected override string Convert(OfferModel value, Type targetType, object parameter, CultureInfo culture)
    {
        // An offer without dates gives an empty text.
        if (value?.Begin == null && value?.End == null)
        {
            return string.Empty;
        }

        return StringsHelper.ComposeDateRangeString(value.Begin, value.End);
    }
}
