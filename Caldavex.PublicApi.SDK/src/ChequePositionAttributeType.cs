/*
 * Value type tag for a cheque position attribute, serialized as String or Decimal.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum ChequePositionAttributeType
    {
        [EnumMember(Value = "String")]
        String,

        [EnumMember(Value = "Decimal")]
        Decimal
    }
}
