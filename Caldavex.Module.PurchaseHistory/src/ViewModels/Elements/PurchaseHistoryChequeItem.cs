/*
 * Wraps one cheque line as a history item of type Cheque, exposing its amount, description and
 * count for display.
 */
using Caldavex.Module.PurchaseHistory.Enums;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    public class PurchaseHistoryChequeItem : BasePurchaseHistoryItem
    {
        private readonly HistoryChequeItemModel dataModel;

        public PurchaseHistoryChequeItem(HistoryChequeItemModel cheque)
        {
            dataModel = cheque;
        }

        public override double Amount => dataModel.Amount.Value;
        public override string Description => dataModel.Description;
        public string Count => GetCount(dataModel.Count);

        public override string Title => GetAmount(Amount);
        public override PurchaseHistoryItemType Type => PurchaseHistoryItemType.Cheque;

        /// <summary>
        /// Truncates toward zero, so 2.7 gives "2", and a missing count gives an empty string.
        /// </summary>
        protected virtual string GetCount(double? count)
        {
            if (count.HasValue)
                return $"{(int)count.Value}";
            return string.Empty;
        }

        /// <summary>
        /// Truncates as well, so an amount of 149.99 gets the title "149".
        /// </summary>
        protected virtual string GetAmount(double amount)
        {
            return $"{(int)amount}";
        }
    }
}
