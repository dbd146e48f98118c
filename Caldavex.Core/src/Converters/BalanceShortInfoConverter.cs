/*
 * Turns a balance into display text: the amount rounded to two places, with thousands separated by
 * a space. A missing balance or amount shows as 0.
 */
using System;
using System.Globalization;
using Caldavex.Core.Extensions;
using Caldavex.PublicApi.SDK;
using MvvmCross.Converters;
using static System.Math;

namespace Caldavex.Core.Converters
{
  public class BalanceShortInfoConverter : MvxValueConverter<BalanceShortInfo, string>
  {
    public const string Key = nameof(BalanceShortInfoConverter);

    protected override string Convert(BalanceShortInfo value, Type targetType, object parameter, CultureInfo culture)
    {
      return ActiveBonuses(value);
    }

    private static string ActiveBonuses(BalanceShortInfo balance)
    {
      // Math.Round's default midpoint rule rounds a half to the even digit before the thousands
      // are grouped.
      return Round(balance?.Balance?.Amount ?? 0, 2).SeparateThrousandsWithSpace();
    }
  }
}
