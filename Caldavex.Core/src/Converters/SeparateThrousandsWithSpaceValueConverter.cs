/*
 * Binding converter that formats a decimal with the SeparateThrousandsWithSpace extension.
 * Bindings can refer to it by the name in Key.
 */
using System;
using System.Globalization;
using Caldavex.Core.Extensions;
using MvvmCross.Converters;

namespace Caldavex.Core.Converters
{
  public class SeparateThrousandsWithSpaceValueConverter : MvxValueConverter<decimal, string>
  {
    public const string Key = "SeparateThrousandsWithSpace";

    protected override string Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
    {
      return value.SeparateThrousandsWithSpace();
    }
  }
}
