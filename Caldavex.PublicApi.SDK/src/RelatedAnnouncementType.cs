using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип сущности, используемой для создания связи с объявлением (анонсом)
    /// </summary>
    public enum RelatedAnnouncementType
    {
        /// <summary>
        /// Объявление (анонс) связано с акцией
        /// </summary>
        [EnumMember(Value = "Offer")]
        Offer,
    }
}
