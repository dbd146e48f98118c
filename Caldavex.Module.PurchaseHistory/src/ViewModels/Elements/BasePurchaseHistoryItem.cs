using Caldavex.Module.PurchaseHistory.Enums;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    /// <summary>
    /// Базовая структура, в которую обернуты позиции истории покупок
    /// </summary>
    public abstract class BasePurchaseHistoryItem
    {
        /// <summary>
        /// Заголовок
        /// </summary>
        public virtual string Title { get; protected set; }

        /// <summary>
        /// Signed amount of the entry; AmountAboveZero compares it with zero, so zero counts as not
        /// above zero.
        /// </summary>
        public abstract double Amount { get; }

        /// <summary>
        /// Суффикс - если в заголовок выносится только целая часть в нормальном размере, то дробная выносится в suffix
        /// </summary>
        public virtual bool HasSmallSubTitle => !string.IsNullOrEmpty(SmallSubTitle);
        /// <summary>
        /// Holds the fractional part shown beside a title carrying only the whole part; null or
        /// empty means no suffix is shown.
        /// </summary>
        public virtual string SmallSubTitle { get; protected set; }

        /// <summary>
        /// Описание
        /// </summary>
        public virtual string Description { get; protected set; }
        /// <summary>
        /// Тип записи 
        /// </summary>
        public virtual PurchaseHistoryItemType Type { get; protected set; }
        /// <summary>
        /// Признак - больше ли нуля сумма записи
        /// </summary>
        public virtual bool AmountAboveZero => Amount > 0;
    }
}
