using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.ReferrerInfoViewModel, Caldavex.Mobile.Contract")]
    public class ReferrerInfoViewModel
    {
        [JsonProperty("referrerLink", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReferrerLink { get; set; }
    }
}
