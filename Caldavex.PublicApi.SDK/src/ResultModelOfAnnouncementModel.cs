/*
 * Response envelope that pairs the inherited "result" status with one AnnouncementModel under
 * "data"; a missing or null data value leaves Data null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Business.Announcement.Model.AnnouncementModel, Caldavex.Business.Announcement.Model")]
    public class ResultModelOfAnnouncementModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public AnnouncementModel Data
        {
            get;
            set;
        }
    }
}
