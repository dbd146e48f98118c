using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип идентификатора
    /// </summary>
    public enum IdentifierType
    {
        /// <summary>
        /// Идентификатор с типом CardNumber
        /// </summary>
        [EnumMember(Value = "CardNumber")]
        CardNumber,
        /// <summary>
        /// Идентификатор с типом Login
        /// </summary>
        [EnumMember(Value = "Login")]
        Login,
        /// <summary>
        /// Идентификатор с типом CardBarCode
        /// </summary>
        [EnumMember(Value = "CardBarCode")]
        CardBarCode,
        /// <summary>
        /// Идентификатор с типом CardTrack1
        /// </summary>
        [EnumMember(Value = "CardTrack1")]
        CardTrack1,
        /// <summary>
        /// Идентификатор с типом CardTrack2
        /// </summary>
        [EnumMember(Value = "CardTrack2")]
        CardTrack2,
        /// <summary>
        /// Идентификатор с типом CardTrack3
        /// </summary>
        [EnumMember(Value = "CardTrack3")]
        CardTrack3,
        /// <summary>
        /// Идентификатор с типом UID
        /// </summary>
        [EnumMember(Value = "UID")]
        UID,
        /// <summary>
        /// Идентификатор с типом Data
        /// </summary>
        [EnumMember(Value = "Data")]
        Data,
        /// <summary>
        /// Идентификатор с типом Anonymous
        /// </summary>
        [EnumMember(Value = "Anonymous")]
        Anonymous,
        /// <summary>
        /// Идентификатор с типом Phone
        /// </summary>
        [EnumMember(Value = "Phone")]
        Phone,
        /// <summary>
        /// Идентификатор с типом Email
        /// </summary>
        [EnumMember(Value = "Email")]
        Email,
        /// <summary>
        /// Идентификатор с типом OAuth
        /// </summary>
        [EnumMember(Value = "OAuth")]
        OAuth,
        /// <summary>
        /// Идентификатор с типом OAuthApplication
        /// </summary>
        [EnumMember(Value = "OAuthApplication")]
        OAuthApplication,
        /// <summary>
        /// Идентификатор с типом Coupon
        /// </summary>
        [EnumMember(Value = "Coupon")]
        Coupon,
        /// <summary>
        /// Идентификатор с типом PartnerCoupon
        /// </summary>
        [EnumMember(Value = "PartnerCoupon")]
        PartnerCoupon,
        /// <summary>
        /// Идентификатор с типом PhoneHash
        /// </summary>
        [EnumMember(Value = "PhoneHash")]
        PhoneHash,
        /// <summary>
        /// Идентификатор с типом AppleWalletCard
        /// </summary>
        [EnumMember(Value = "AppleWalletCard")]
        AppleWalletCard,
        /// <summary>
        /// Идентификатор с типом GpayWalletCard
        /// </summary>
        [EnumMember(Value = "GpayWalletCard")]
        GpayWalletCard,
        /// <summary>
        /// Идентификатор с типом QrCode
        /// </summary>
        [EnumMember(Value = "QrCode")]
        QrCode,
        /// <summary>
        /// Идентификатор с типом PersonUID
        /// </summary>
        [EnumMember(Value = "PersonUID")]
        PersonUID,
        /// <summary>
        /// Идентификатор с типом GiftCertificateNumber
        /// </summary>
        [EnumMember(Value = "GiftCertificateNumber")]
        GiftCertificateNumber,
        /// <summary>
        /// Идентификатор с типом GiftCertificateBarcode
        /// </summary>
        [EnumMember(Value = "GiftCertificateBarcode")]
        GiftCertificateBarcode,
        /// <summary>
        /// Идентификатор с типом GiftCertificateTrack1
        /// </summary>
        [EnumMember(Value = "GiftCertificateTrack1")]
        GiftCertificateTrack1,
        /// <summary>
        /// Идентификатор с типом GiftCertificateTrack2
        /// </summary>
        [EnumMember(Value = "GiftCertificateTrack2")]
        GiftCertificateTrack2,
        /// <summary>
        /// Идентификатор с типом GiftCertificateTrack3
        /// </summary>
        [EnumMember(Value = "GiftCertificateTrack3")]
        GiftCertificateTrack3,
        /// <summary>
        /// Идентификатор с типом GiftCertificateQrCode
        /// </summary>
        [EnumMember(Value = "GiftCertificateQrCode")]
        GiftCertificateQrCode,
    }
}
