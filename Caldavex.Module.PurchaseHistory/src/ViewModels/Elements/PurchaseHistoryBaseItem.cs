using Caldavex.Module.PurchaseHistory.Enums;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    /// <summary>
    /// Базовая структура, в которую обернуты позиции истории покупок
    /// </summary>
    public abstract class PurchaseHistoryBaseItem
    {
        /// <summary>
        /// Заголовок
        /// </summary>
        public virtual string Title { get; protected set; }

        /// <summary>
        /// Same contract as the double-based base class but in decimal; AmountAboveZero treats zero
        /// as not above zero.
        /// </summary>
        public abstract decimal Amount { get; }

        /// <summary>
        /// Суффикс - если в заголовок выносится только целая часть в нормальном размере, то дробная выносится в suffix
        /// </summary>
        public virtual bool HasSmallSubTitle => !string.IsNullOrEmpty(SmallSubTitle);
        /// <summary>
        /// Fractional suffix beside a whole-number title; HasSmallSubTitle is false for null or
        /// empty.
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
