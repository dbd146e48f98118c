/*
 * Holds one optional integer serialized as confirmCodeLength. When the JSON lacks that key,
 * ConfirmCodeLength simply stays null after deserialization.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.UserInfo.SendDeregistrationConfirmCodeResultModel, Caldavex.PublicApi")]
    public class SendDeregistrationConfirmCodeResultModel
    {
        [JsonProperty("confirmCodeLength", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ConfirmCodeLength { get; set; }

    }
}
