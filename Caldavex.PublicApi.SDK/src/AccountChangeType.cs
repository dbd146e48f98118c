/*
 * Two account change kinds; a bare EnumMember serializes each under its member name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum AccountChangeType
    {
        [EnumMember]
        BonusActivation,

        [EnumMember]
        BonusExpiration,
    }
}
