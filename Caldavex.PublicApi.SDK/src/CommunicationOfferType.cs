/*
 * Communication offer categories; a bare EnumMember serializes each by name, and order fixes
 * integers from Original 0 to Personal 5.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum CommunicationOfferType
    {
        [EnumMember]
        Original,

        [EnumMember]
        PersonalGoods,

        [EnumMember]
        PersonalOffer,

        [EnumMember]
        All,
        [EnumMember]
        Offers,
        [EnumMember]
        Personal,
    }
}
