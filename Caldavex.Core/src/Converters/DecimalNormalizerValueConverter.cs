/*
 * Binding converter that returns the same decimal value with its trailing zeros dropped.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Caldavex.Core.Converters
{
  public class DecimalNormalizerValueConverter : MvxValueConverter<decimal, decimal>
  {
    public const string Key = "DecimalNormalizerValueConverter";
    protected override decimal Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
    {
        // Dividing by one written at the maximum scale leaves the value equal but normalizes its
        // scale. For example, 2.500m becomes 2.5m.
        return value / 1.0000000000000000000000000000m;
    }
  }
}
