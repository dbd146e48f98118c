using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Caldavex.Core.Converters
{
  public class StringFormatValueConverter : MvxValueConverter
  {
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value == null)
        return null;

      try
      {
        // With no parameter the value is shown as is. A malformed format makes string.Format
        // throw, and the catch falls back to the value's plain text.
        var format = parameter?.ToString() ?? "{0}";
        return string.Format(format, value).Trim();
      }
      catch
      {
        return value.ToString().Trim();
      }
    }
  }
}
