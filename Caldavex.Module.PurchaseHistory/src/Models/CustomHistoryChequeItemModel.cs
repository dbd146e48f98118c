/*
 * Copies amount, count, description and unit from a cheque line and adds two display strings: a
 * title joining description, count and unit, and the amount followed by the localized currency
 * text.
 */
using Caldavex.Core;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.PurchaseHistory.Models
{
    public class CustomHistoryChequeItemModel : HistoryChequeItemModel
    {
        public CustomHistoryChequeItemModel(HistoryChequeItemModel model)
        {
            Amount = model.Amount;
            Count = model.Count;
            Description = model.Description;
            Unit = model.Unit;
        }

        public string ItemTitle => $"{Description} - {Count} {Unit}";
        public string AmountCurrency => $"{Amount} {Localize.GetText("PurchaseHistoryViewModel.Texts.Currency")}";
    }
}
