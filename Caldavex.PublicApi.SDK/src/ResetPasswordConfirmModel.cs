using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.ResetPasswordConfirmModel, Caldavex.Mobile.Contract")]
    public class ResetPasswordConfirmModel
    {
        [JsonProperty("notifierIdentity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotifierIdentity { get; set; }

        [JsonProperty("confirmCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ConfirmCode { get; set; }

        [JsonProperty("newPassword", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NewPassword { get; set; }
    }
}
