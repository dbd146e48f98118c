/*
 * Immutable pair of display strings, a period and its accrual percent, used as one AccrualsItems
 * row.
 */
namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    public class PurchaseHistoryPercentAccrualsCellElement
    {
        public PurchaseHistoryPercentAccrualsCellElement(string period, string percent)
        {
            Period = period;
            Percent = percent;
        }

        public string Period { get; }
        public string Percent { get; }
    }
}
