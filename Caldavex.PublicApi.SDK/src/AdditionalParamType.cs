/*
 * Value type tag for an additional parameter, serialized as the text String or Decimal.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum AdditionalParamType
    {
        [EnumMember(Value = "String")]
        String,

        [EnumMember(Value = "Decimal")]
        Decimal,
    }
}
