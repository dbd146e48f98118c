using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние акции
    /// </summary>
    public enum OfferState
    {
        /// <summary>
        /// Акция (и начислющая или списывающая)
        /// </summary>
        [EnumMember(Value = "Active")]
        Active,
        /// <summary>
        /// Акция запланирована к началу в определенную дату (еще не началась)), в САРи завершена.
        /// </summary>
        [EnumMember(Value = "CommingSoon")]
        CommingSoon,
        [EnumMember(Value = "Expired")]
        Expired,
        Soon = CommingSoon,
    }
}
