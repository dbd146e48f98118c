/*
 * Deserializes a reply whose "data" member is an array of AnnouncementModel entries and adds that
 * list to the inherited ResultModel fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfAnnouncementModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Business.Announcement.Model.AnnouncementModel, Caldavex.Business.Announcement.Model")]
    public class ResultModelOfPagedViewModelOfAnnouncementModel : ResultModel
    {
        
        /// <summary>
        /// Null, not empty, when the key is absent; a null list is omitted when serialized.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<AnnouncementModel> Data { get; set; }
    
    }
}
