/*
 * Lists six gift certificate identifier kinds, and each EnumMember text equals its member name.
 */
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum GiftCertificateIdentifierType
    {
        /// <summary>
        /// Number is the zero value, so an unset field reads as Number.
        /// </summary>
        [EnumMember(Value = "Number")]
        Number = 0,

        [EnumMember(Value = "BarCode")]
        BarCode = 1,

        [EnumMember(Value = "QRCode")]
        QRCode = 2,

        [EnumMember(Value = "Strip1")]
        Strip1 = 3,

        [EnumMember(Value = "Strip2")]
        Strip2 = 4,

        [EnumMember(Value = "Strip3")]
        Strip3 = 5,
    }
}
