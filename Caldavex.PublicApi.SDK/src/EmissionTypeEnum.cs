/*
 * Kind of emission, card, booklet or coupon, each serialized under its own name as text.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum EmissionTypeEnum
    {
        [EnumMember(Value = "CardEmission")]
        CardEmission,

        [EnumMember(Value = "BookletEmission")]
        BookletEmission,

        [EnumMember(Value = "CouponEmission")]
        CouponEmission
    }
}
