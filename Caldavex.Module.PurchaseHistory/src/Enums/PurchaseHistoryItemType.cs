namespace Caldavex.Module.PurchaseHistory.Enums
{
    /// <summary>
    /// Digits marks bonus points entries and Cheque marks receipt lines; the cell element picks out
    /// earned, spent and discount items by this type.
    /// </summary>
    public enum PurchaseHistoryItemType
    {
        Digits,
        Discount,
        Gift,
        Cheque,
        // The names the Android list's template selector uses for the same kinds.
        Purchase = Cheque,
        Bonus = Digits,
        Accrual = Discount,
        Redeem = Gift
    }
}
