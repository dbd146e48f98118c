/*
 * Two optional flags, readOnly and selected, describing the state of one notification channel.
 * SubscriptionViewModel holds one instance per channel, and a null flag means the key was absent
 * rather than false.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.Subscriptions.SubscriptionNotificationStateModel, Caldavex.Common.Contract")]
    public class SubscriptionNotificationStateModel
    {
        [JsonProperty("readOnly", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ReadOnly { get; set; }

        [JsonProperty("selected", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Selected { get; set; }

    }
}
