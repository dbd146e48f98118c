/*
 * Picks the currency name form for an amount via StringsHelper.Decline, lower-cased unless
 * isFirstLetterUpper is set.
 */
using Caldavex.PublicApi.SDK;

using Caldavex.Core.Helpers;

namespace Caldavex.Core.Extensions
{
    public static class MoneyExtension
    {
        public static string DeclineMoney(this MoneyViewModel moneyViewModel, bool isFirstLetterUpper = false)
        {
            // Without currency info the result is an empty string; without name cases the plain
            // Name is returned unchanged.
            if (moneyViewModel?.CurrencyInfo == null)
                return string.Empty;
            
            if (moneyViewModel.CurrencyInfo.NameCases == null)
                return moneyViewModel.CurrencyInfo.Name;
            
            // The amount is cast to int, so 2.9 selects the form for 2.
            var result = StringsHelper.Decline((int) moneyViewModel.Amount, moneyViewModel.CurrencyInfo.NameCases);
            return isFirstLetterUpper ? result : result?.ToLower();
        }
    }
}
