using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.ResetPasswordStartModel, Caldavex.Mobile.Contract")]
    public class ResetPasswordStartModel
    {
        [JsonProperty("notifierIdentity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotifierIdentity { get; set; }
    }
}
