/*
 * Value type tag for a history cheque's additional attribute: String or Decimal text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum HistoryChequeAdditionalAttributeType
    {
        [EnumMember(Value = "String")]
        String,

        [EnumMember(Value = "Decimal")]
        Decimal,
    }
}
