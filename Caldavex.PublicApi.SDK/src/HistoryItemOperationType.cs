using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Reward members precede withdraw members. Withdraw has no suffix in its wire value, and
    /// WithdrawBonusExpiration is the last member, so new members go after it to keep existing
    /// numeric values.
    /// </summary>
    public enum HistoryItemOperationType
    {
        /// <summary>
        /// Начислений по акции за участие
        /// </summary>
        [EnumMember(Value = "RewardBonus")]
        RewardBonus,

        /// <summary>
        /// Предоставление скидки
        /// </summary>
        [EnumMember(Value = "RewardDiscount")]
        RewardDiscount,

        /// <summary>
        /// Начисление подарочной карты
        /// </summary>
        [EnumMember(Value = "RewardGift")]
        RewardGift,

        /// <summary>
        /// Начисление баллов
        /// </summary>
        [EnumMember(Value = "RewardCharging")]
        RewardCharging,

        /// <summary>
        /// Активация бонусов
        /// </summary>
        [EnumMember(Value = "RewardBonusActivation")]
        RewardBonusActivation,

        /// <summary>
        /// Списание бонусов за участие
        /// </summary>
        [EnumMember(Value = "WithdrawBonus")]
        WithdrawBonus,

        /// <summary>
        /// Списание подарочной карты
        /// </summary>
        [EnumMember(Value = "WithdrawGiftCard")]
        WithdrawGiftCard,

        /// <summary>
        /// Списание баллов
        /// </summary>
        [EnumMember(Value = "Withdraw")]
        Withdraw,

        /// <summary>
        /// Списание бонусов по неиспользованным
        /// </summary>
        [EnumMember(Value = "WithdrawBonusExpiration")]
        WithdrawBonusExpiration,
    }
}
