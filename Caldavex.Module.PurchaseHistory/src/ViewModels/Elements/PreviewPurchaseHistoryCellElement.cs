/*
 * Builds the entries shown in the short preview of a purchase history cell on the QR-code screen,
 * and exposes the first one. HistoryItems reads Bonuses from the base cell and folds the Digits
 * entries into one DigitsHistoryItem, made of the first positive and the first non-positive bonus
 * item. It then appends one wrapper per other entry in source order, and cheques become
 * ChequeHistoryItem with no payload. The list is built on first access and cached, and
 * PreviewHistoryItem caches its first element, so later changes to Bonuses are not reflected.
 */
using Caldavex.Module.PurchaseHistory.Enums;
using Caldavex.Module.PurchaseHistory.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    /// <summary>
    /// Класс, описывающий предварительное отображение записи из себя, на экране Qr-code
    /// </summary>
    public class PreviewPurchaseHistoryCellElement : PurchaseHistoryCellElement
    {
        /// <summary>
        /// Интерфейс, описывающий одну строчку/позицию в истории покупок
        /// </summary>
        public interface IHistoryItem
        {
            /// <summary>
            /// The Digits and Cheque wrappers return fixed values, while SimpleHistoryItem forwards
            /// the wrapped item's type.
            /// </summary>
            PurchaseHistoryItemType Type { get; }
            bool HasPlain { get; }
        }

        /// <summary>
        /// Класс, описывающий позицию, отличную от чека
        /// </summary>
        public class SimpleHistoryItem : IHistoryItem
        {
            public SimpleHistoryItem(BasePurchaseHistoryItem historyItem)
            {
                HistoryItem = historyItem;
            }

            public BasePurchaseHistoryItem HistoryItem { get; }
            public PurchaseHistoryItemType Type => HistoryItem.Type;

            /// <summary>
            /// False for any wrapped item that is not a PurchaseHistoryBonusItem, since only that
            /// type carries a plain description.
            /// </summary>
            public bool HasPlain => (HistoryItem as PurchaseHistoryBonusItem)?.HasPlain ?? false;
        }

        /// <summary>
        /// Класс, описывающий элемент бонусный/снятие
        /// </summary>
        public class DigitsHistoryItem : IHistoryItem
        {
            public DigitsHistoryItem(PurchaseHistoryBonusItem reward, PurchaseHistoryBonusItem withdraw)
            {
                Reward = reward;
                Withdraw = withdraw;
            }

            /// <summary>
            /// Prefers the reward, and the cast lets ?? combine the two sides. Null when neither
            /// side was found.
            /// </summary>
            public BasePurchaseHistoryItem HistoryItem => Reward ?? (BasePurchaseHistoryItem)Withdraw;

            public bool HasReward => Reward != null;
            public bool HasWithdraw => Withdraw != null;
            public PurchaseHistoryBonusItem Reward { get; }
            public PurchaseHistoryBonusItem Withdraw { get; }
            public PurchaseHistoryItemType Type => PurchaseHistoryItemType.Digits;
            /// <summary>
            /// The withdraw is consulted only when there is no reward: a reward without plain text
            /// yields false even if the withdraw has some.
            /// </summary>
            public bool HasPlain => Reward?.HasPlain ?? Withdraw?.HasPlain ?? false;
        }

        /// <summary>
        /// Класс, описывающий позицию - чек
        /// </summary>
        public class ChequeHistoryItem : IHistoryItem
        {
            public PurchaseHistoryItemType Type => PurchaseHistoryItemType.Cheque;
            public bool HasPlain => false;
        }

        /// <summary>
        /// Оставшиеся позиции
        /// </summary>
        private IList<IHistoryItem> historyItems;

        /// <summary>
        /// Cached result of PreviewHistoryItem. With no entries it stays null and is recomputed
        /// from the cached list on each access.
        /// </summary>
        private IHistoryItem previewHistoryItem;

        public PreviewPurchaseHistoryCellElement(HistoryItemModel historyElement, BrandModel brandModel) : base(historyElement, brandModel)
        {
        }

        /// <summary>
        /// Объект истории, который будет показан в предварительном просмотре
        /// </summary>
        public IHistoryItem PreviewHistoryItem => previewHistoryItem ?? (previewHistoryItem = HistoryItems.FirstOrDefault());

        /// <summary>
        /// Показываемые позиции
        /// </summary>
        protected virtual IEnumerable<IHistoryItem> HistoryItems
        {
            get
            {
                if (historyItems != null)
                {
                    return historyItems;
                }

                var items = new List<IHistoryItem>();

                if (Bonuses.Count > 0)
                {
                    // Splits by type, keeping source order within each group.
                    var bonuses = Bonuses.Where(x => x.Type == PurchaseHistoryItemType.Digits).ToList();
                    var plainItems = Bonuses.Where(x => x.Type != PurchaseHistoryItemType.Digits).ToList();

                    if (bonuses.Count > 0)
                    {
                        // Zero and negative amounts count as withdrawals. Only the first match of
                        // each sign is kept: for +50, -20, +10 the pair is (+50, -20), and +10 is
                        // not shown.
                        var reward = bonuses.OfType<PurchaseHistoryBonusItem>().FirstOrDefault(x => x.AmountAboveZero);
                        var withdraw = bonuses.OfType<PurchaseHistoryBonusItem>().FirstOrDefault(x => !x.AmountAboveZero);

                        // Always placed first. If no Digits entry is a PurchaseHistoryBonusItem,
                        // both halves are null.
                        items.Add(new DigitsHistoryItem(reward, withdraw));
                    }

                    if (plainItems.Count > 0)
                    {
                        foreach (var item in plainItems)
                        {
                            if (item.Type == PurchaseHistoryItemType.Cheque)
                            {
                                // Cheque entries carry only their type into the preview.
                                items.Add(new ChequeHistoryItem());
                            }
                            else
                            {
                                items.Add(new SimpleHistoryItem(item));
                            }
                        }
                    }
                }

                // Cached even when empty, so an empty Bonuses list is not scanned again.
                historyItems = items;

                return historyItems;
            }
        }
    }
}
