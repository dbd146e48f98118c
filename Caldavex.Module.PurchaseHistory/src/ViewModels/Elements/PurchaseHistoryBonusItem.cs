/*
 * Turns one reward or withdrawal record into the display texts of a purchase history line: Title,
 * SmallSubTitle and Description. Each constructor stores the record and the refund flag, settles
 * Type and PlainDescription, and then calls UpdateTextInformation. That method branches on Type
 * and fills the texts through virtual formatting methods that derived classes may override. Amount
 * is the record's value, negated for refunds, and all texts derive from it except the digits
 * Description, which declines the unsigned money model. ToStringSign is a static helper that adds
 * a sign and formats with a space as group separator.
 */
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Module.PurchaseHistory.Configs;
using Caldavex.Module.PurchaseHistory.Enums;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using System;
using System.Globalization;


namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    /// <summary>
    /// Класс, в котором храняться данные по бонусам / подаркам / снятиям
    /// Типа DataModel и будет определено, как отображать эту информацию - бонус или подарок
    /// </summary>
    public class PurchaseHistoryBonusItem : BasePurchaseHistoryItem
    {
        /// <summary>
        /// Shared by both constructors. Amount and the digits currency text read from it.
        /// </summary>
        private readonly HistoryDataModel dataModel;
        private readonly bool isRefund;

        /// <summary>
        /// Конфигуратор истории операций
        /// </summary>
        protected PurchaseHistoryConfig PurchaseHistoryConfigurator => Mvx.IoCProvider.Resolve<PurchaseHistoryConfigurator>().Configuration;

        /// <summary>
        /// Формат вывода суммы снятия/бонусов
        /// Если не задан, то валюта не выводится
        /// </summary>
        protected string FormatWithdrawAndReward => PurchaseHistoryConfigurator?.FormatWithdrawAndReward ?? "#0.00";

        /// <summary>
        /// Создать объект с описанием бонуса
        /// </summary>
        /// <param name="withdraw">Модель снятия</param>
        /// <param name="isRefund">Индикатор - возврат или продажа</param>
        /// <param name="plainDescription">Простое описание</param>
        public PurchaseHistoryBonusItem(WithdrawDataModel withdraw, bool isRefund, string plainDescription = null)
        {
            PlainDescription = plainDescription;
            // A withdrawal is always shown as digits, and here there is no fallback to the
            // record's own description, unlike the reward constructor.
            Type = PurchaseHistoryItemType.Digits;

            dataModel = withdraw;
            this.isRefund = isRefund;

            // Must run after the fields and Type are set, because Amount reads dataModel and
            // isRefund. Overridden formatting methods run here, before any derived constructor
            // body, so they cannot rely on fields that body sets.
            UpdateTextInformation();
        }

        /// <summary>
        /// Создать объект с описанием бонуса
        /// </summary>
        /// <param name="reward">Модель бонуса</param>
        /// <param name="isRefund">Индикатор - возврат или продажа</param>
        /// <param name="plainDescription">Простое описание</param>
        public PurchaseHistoryBonusItem(RewardDataModel reward, bool isRefund, string plainDescription = null)
        {
            this.isRefund = isRefund;

            // An explicitly passed description wins over the reward's own one.
            PlainDescription = plainDescription ?? reward.Description;

            // Gift and Discount get their own texts, and every other reward type is treated as
            // digits.
            if (reward.RewardType == RewardDataType.Gift)
            {
                Type = PurchaseHistoryItemType.Gift;
            }
            else if (reward.RewardType == RewardDataType.Discount)
            {
                Type = PurchaseHistoryItemType.Discount;
            }
            else
            {
                Type = PurchaseHistoryItemType.Digits;
            }

            dataModel = reward;
            UpdateTextInformation();
        }

        /// <summary>
        /// Sealed, so derived classes cannot change how the Type set in the constructors is stored
        /// or read.
        /// </summary>
        public sealed override PurchaseHistoryItemType Type { get; protected set; }
        public bool HasPlain => !string.IsNullOrEmpty(PlainDescription);
        public string PlainDescription { get; }

        public virtual string HeaderDescription => PlainDescription;

        /// <summary>
        /// For a refund the sign flips: a reward of 150.5 becomes -150.5, and AmountAboveZero and
        /// the title sign follow.
        /// </summary>
        public override double Amount => isRefund
            ? -dataModel.Amount.Amount.Value
            : dataModel.Amount.Amount.Value;

        /// <summary>
        /// Текст для скидки
        /// </summary>
        /// <param name="amount">значение скидки</param>
        protected virtual string GetDiscountTitle(double amount)
        {
            // The cast truncates toward zero: 15.75 gives "15" and -15.75 gives "-15". The
            // fraction goes to SmallSubTitle.
            return $"{(int)amount}";
        }

        /// <summary>
        /// Текст для бонусов
        /// </summary>
        /// <param name="amount">значение бонуса</param>
        protected virtual string GetDigitsTitle(double amount)
        {
            return ToStringSign(amount, FormatWithdrawAndReward);
        }

        /// <summary>
        /// Текст для суффикса - дробная часть
        /// </summary>
        /// <param name="amount">значение, из которого надо получить дробную часть</param>
        protected virtual string GetDigitsSubTitle(double amount)
        {
            // Takes the rounded cents and drops the sign: 15.75 -> 1575 % 100 = 75 -> "75", 15.05
            // -> "05", -15.75 -> -75 -> "75". Whole amounts give an empty string, which makes
            // HasSmallSubTitle false.
            int subTitle = Math.Abs((int)Math.Round(amount * 100) % 100);

            return subTitle == 0
                ? string.Empty
                : subTitle.ToString("00");
        }

        protected virtual string GetGiftDescription(double amount)
        {
            // Receives the amount truncated to int, together with a resource key.
            return StringsHelper.Decline((int)amount, "Purchases.Gift");
        }

        protected virtual string GetDiscountDescription(double amount, bool isFirstLetterUpper)
        {
            var description = StringsHelper.Decline((int)amount, "Purchases.Discount");
            // The ?. keeps this from failing when Decline returns null.
            return isFirstLetterUpper ? description : description?.ToLower();
        }

        protected virtual string GetCurrencyForDisplay(MoneyViewModel moneyViewModel, bool isFirstLetterUpper)
        {
            return moneyViewModel.DeclineMoney(isFirstLetterUpper);
        }

        private void UpdateTextInformation()
        {
            if (Type == PurchaseHistoryItemType.Gift)
            {
                // Gifts set only Description, so Title and SmallSubTitle stay unset.
                Description = GetGiftDescription(Amount);
            }
            else if (Type == PurchaseHistoryItemType.Discount)
            {
                Title = GetDiscountTitle(Amount);
                SmallSubTitle = GetDigitsSubTitle(Amount);
                Description = GetDiscountDescription(Amount, true);
            }
            else
            {
                Title = GetDigitsTitle(Amount);
                SmallSubTitle = GetDigitsSubTitle(Amount);
                // Uses the record's money model, not the refund-adjusted Amount.
                Description = GetCurrencyForDisplay(dataModel.Amount, isFirstLetterUpper: true);
            }
        }

        public static string ToStringSign(double amount, string format)
        {
            // The invariant NumberFormatInfo is read-only, so a clone is made before setting a
            // space as group separator: format "#,##0" turns 1234 into "1 234".
            var numberFormatInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            numberFormatInfo.NumberGroupSeparator = " ";

            try
            {
                // Zero counts as positive and gets "+". The number itself is formatted unsigned:
                // -20.5 with "#0.00" gives "-20.50".
                var sign = amount >= 0 ? "+" : "-";
                return sign + Math.Abs(amount).ToString(format, numberFormatInfo);
            }
            catch
            {
                var sign = amount >= 0 ? "+" : "-";
                // If formatting with the configured format throws, falls back to whole numbers.
                return sign + Math.Abs(amount).ToString("#0", numberFormatInfo);
            }
        }
    }
}
