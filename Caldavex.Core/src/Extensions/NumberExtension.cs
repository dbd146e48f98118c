/*
 * Formats numbers with invariant-culture rules but with a space as the group separator. Each
 * public overload passes its value as IFormattable to one of two private formatters, which differ
 * only in the format string.
 */
using System.Globalization;

namespace Caldavex.Core.Extensions
{
    public static class NumberExtension
    {
        public static string SeparateThrousandsWithSpace(this int number) => GetSeparateThrousandsWithSpace(number);

        public static string SeparateThrousandsWithSpace(this float number) => GetSeparateThrousandsWithSpace(number);

        public static string SeparateThrousandsWithSpace(this double number) => GetSeparateThrousandsWithSpace(number);

        public static string SeparateThrousandsWithSpace(this decimal number) => GetSeparateThrousandsWithSpace(number);
        
        public static string SeparateThrousandsWithSpaceAndDecimal(this int number) => GetSeparateThrousandsWithSpaceWithDecimal(number);

        public static string SeparateThrousandsWithSpaceAndDecimal(this float number) => GetSeparateThrousandsWithSpaceWithDecimal(number);

        public static string SeparateThrousandsWithSpaceAndDecimal(this double number) => GetSeparateThrousandsWithSpaceWithDecimal(number);

        public static string SeparateThrousandsWithSpaceAndDecimal(this decimal number) => GetSeparateThrousandsWithSpaceWithDecimal(number);
        
        private static string GetSeparateThrousandsWithSpace(System.IFormattable money)
        {
            // The invariant NumberFormatInfo is read-only, so it is cloned before the separator is
            // changed.
            var nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nfi.NumberGroupSeparator = " ";
            // Always two decimals after a point: for example, 1234.5 gives "1234.50".
            return money.ToString("#0.00", nfi);
        }
        
        private static string GetSeparateThrousandsWithSpaceWithDecimal(System.IFormattable money)
        {
            var nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nfi.NumberGroupSeparator = " ";
            // "N" applies the group separator and two decimal digits from the invariant info, so
            // 1234567.891 becomes "1 234 567.89".
            return money.ToString("N", nfi);
        }
    }
}
