/*
 * Result codes running from Ok through many failure kinds, 46 members in all. Each member has an
 * explicit EnumMember Value equal to its name, which is the text used when it is serialized
 * through data contracts or any converter that reads EnumMember. The integers are implicit and run
 * from 0 in declaration order. Inserting or reordering members therefore shifts the number of
 * every later code, while the text forms stay the same.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    public enum ErrorCode
    {
        /// <summary>
        /// Ok is 0, so default(ErrorCode) and any unset ErrorCode field read as Ok rather than as a
        /// failure.
        /// </summary>
        [EnumMember(Value = "Ok")]
        Ok,

        [EnumMember(Value = "SystemError")]
        SystemError,

        [EnumMember(Value = "VersionError")]
        VersionError,

        [EnumMember(Value = "ParseError")]
        ParseError,

        [EnumMember(Value = "FormatException")]
        FormatException,

        /// <summary>
        /// The Value string is the text matched when serializing, so it must stay spelled exactly
        /// as here even if the member itself is renamed.
        /// </summary>
        [EnumMember(Value = "RequereFieldException")]
        RequereFieldException,

        [EnumMember(Value = "SignatureError")]
        SignatureError,

        [EnumMember(Value = "SignatureNotFound")]
        SignatureNotFound,

        [EnumMember(Value = "CertificateError")]
        CertificateError,

        [EnumMember(Value = "CardNotFound")]
        CardNotFound,

        [EnumMember(Value = "DeviceNotFound")]
        DeviceNotFound,

        [EnumMember(Value = "LargePaymentAmount")]
        LargePaymentAmount,

        [EnumMember(Value = "NotEnoughMoney")]
        NotEnoughMoney,

        [EnumMember(Value = "CardBlocked")]
        CardBlocked,

        [EnumMember(Value = "DeviceBlocked")]
        DeviceBlocked,

        [EnumMember(Value = "NotUniqueOperationID")]
        NotUniqueOperationID,

        [EnumMember(Value = "OperationNotFound")]
        OperationNotFound,

        [EnumMember(Value = "OperationIsConfirmed")]
        OperationIsConfirmed,

        [EnumMember(Value = "OperationIsCanceled")]
        OperationIsCanceled,

        [EnumMember(Value = "WrongPin")]
        WrongPin,

        [EnumMember(Value = "CashierNotFound")]
        CashierNotFound,

        [EnumMember(Value = "CardHolderNotFound")]
        CardHolderNotFound,

        [EnumMember(Value = "CardNotActivated")]
        CardNotActivated,

        [EnumMember(Value = "DiscountException")]
        DiscountException,

        [EnumMember(Value = "PurchaseNotFound")]
        PurchaseNotFound,

        [EnumMember(Value = "DifferentCheque")]
        DifferentCheque,

        [EnumMember(Value = "IncorrectOperationOrder")]
        IncorrectOperationOrder,

        [EnumMember(Value = "CardExtraPayment")]
        CardExtraPayment,

        [EnumMember(Value = "ConfirmedPurchaseOperation")]
        ConfirmedPurchaseOperation,

        [EnumMember(Value = "PurchaseExtraPayment")]
        PurchaseExtraPayment,

        [EnumMember(Value = "LimitGained")]
        LimitGained,

        [EnumMember(Value = "PaymentException")]
        PaymentException,

        [EnumMember(Value = "DifferentPurchase")]
        DifferentPurchase,

        [EnumMember(Value = "CouponsException")]
        CouponsException,

        [EnumMember(Value = "BusinessError")]
        BusinessError,

        [EnumMember(Value = "ApplicationDeviceGrant")]
        ApplicationDeviceGrant,

        [EnumMember(Value = "NotUniquePurchaseID")]
        NotUniquePurchaseID,

        [EnumMember(Value = "DivisibilityError")]
        DivisibilityError,

        [EnumMember(Value = "DifferentLegals")]
        DifferentLegals,

        [EnumMember(Value = "UnspecifiedLoyaltyProgram")]
        UnspecifiedLoyaltyProgram,

        /// <summary>
        /// Created has the integer 40, counted from Ok at 0; like every member here, it keeps that
        /// number only while all members above it stay in place.
        /// </summary>
        [EnumMember(Value = "Created")]
        Created,

        [EnumMember(Value = "PayTypeIsNotExist")]
        PayTypeIsNotExist,

        [EnumMember(Value = "PayTypeIsArchived")]
        PayTypeIsArchived,

        [EnumMember(Value = "CardExpired")]
        CardExpired,

        [EnumMember(Value = "GiftCertificateError")]
        GiftCertificateError,

        /// <summary>
        /// PurchaseOperationConflict is the last member, at 45; adding new codes after it leaves
        /// every existing integer unchanged.
        /// </summary>
        [EnumMember(Value = "PurchaseOperationConflict")]
        PurchaseOperationConflict,
    }
}
