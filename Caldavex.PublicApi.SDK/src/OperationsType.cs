using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Перечисление типов операций
    /// </summary>
    public enum OperationsType
    {
        /// <summary>
        /// Операция типа начисления бонусов при списании денежных средств
        /// </summary>
        [EnumMember(Value = "PaymentOperation")]
        PaymentOperation,
        /// <summary>
        /// Операция типа начисления бонусов по вноске
        /// </summary>
        [EnumMember(Value = "DepositOperation")]
        DepositOperation,
        /// <summary>
        /// Операция типа начисления бонусов через промоакцию
        /// </summary>
        [EnumMember(Value = "CashbackOperation")]
        CashbackOperation,
        /// <summary>
        /// Операция типа списания бонусов через промоакцию
        /// </summary>
        [EnumMember(Value = "RefundCashbackOperation")]
        RefundCashbackOperation,
        /// <summary>
        /// Представляет тип операции 'Возврат денежных средств'
        /// </summary>
        [EnumMember(Value = "RefundPaymentOperation")]
        RefundPaymentOperation,
        /// <summary>
        /// Операция типа операции по счету карты 
        /// </summary>
        [EnumMember(Value = "ChargingOperation")]
        ChargingOperation,
        /// <summary>
        /// Операция типа начисления бонусов через промоакцию прямой скидки
        /// </summary>
        [EnumMember(Value = "DirectDiscountOperation")]
        DirectDiscountOperation,
        /// <summary>
        /// Операция типа уменьшения баланса по активации книжки
        /// </summary>
        [EnumMember(Value = "WithdrawOperation")]
        WithdrawOperation,
        /// <summary>
        /// Операция типа списания подарочного сертификата.
        /// При регистрации такой операции уменьшается доступный баланс бонусного счета.
        /// </summary>
        [EnumMember(Value = "GiftCardPaymentOperation")]
        GiftCardPaymentOperation,
        /// <summary>
        /// Операция типа списания подарочного сертификата с возвратом (корректировкой).
        /// </summary>
        [EnumMember(Value = "RefundGiftCardPaymentOperation")]
        RefundGiftCardPaymentOperation,
        /// <summary>
        /// Операция типа активации платежного подарочного сертификата.
        /// При регистрации такой операции баланс подарочного сертификата уменьшается на сумму операции.
        /// </summary>
        [EnumMember(Value = "GiftCertificatePaymentOperation")]
        GiftCertificatePaymentOperation,
        /// <summary>
        /// Операция типа создания и активации возвратной операции для операции списания подарочного сертификата.
        /// При регистрации такой операции баланс подарочного сертификата увеличивается на сумму операции.
        /// </summary>
        [EnumMember(Value = "RefundGiftCertificatePaymentOperation")]
        RefundGiftCertificatePaymentOperation,
    }
}
