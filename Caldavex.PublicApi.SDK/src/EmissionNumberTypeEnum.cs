/*
 * Number format choices for an emission, serialized by EnumMember as EAN13, Luhn16 or Luhn.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum EmissionNumberTypeEnum
    {
        [EnumMember(Value = "EAN13")]
        EAN13,

        [EnumMember(Value = "Luhn16")]
        Luhn16,

        [EnumMember(Value = "Luhn")]
        Luhn
    }
}
