/*
 * Describes one subscription by type id, type name and an external string id. It then gives the
 * state of six notification channels (SMS, email, push, Viber, social networks and chat bot), each
 * as a SubscriptionNotificationStateModel. Every property is optional and is dropped from the JSON
 * when null, so a whole channel object may be missing.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.Subscriptions.SubscriptionViewModel, Caldavex.Common.Contract")]
    public class SubscriptionViewModel
    {
        [JsonProperty("typeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TypeId { get; set; }

        [JsonProperty("typeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TypeName { get; set; }

        /// <summary>
        /// ExternalId is a string, unlike the integer TypeId, so it passes through without numeric
        /// parsing.
        /// </summary>
        [JsonProperty("externalId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalId { get; set; }

        /// <summary>
        /// A null channel object means no state was sent for that channel. Code that reads Selected
        /// or ReadOnly must check the channel for null first, or it will get a
        /// NullReferenceException.
        /// </summary>
        [JsonProperty("smsNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel SmsNotification { get; set; }

        [JsonProperty("emailNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel EmailNotification { get; set; }

        [JsonProperty("pushNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel PushNotification { get; set; }

        [JsonProperty("viberNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel ViberNotification { get; set; }

        [JsonProperty("socialNetworksNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel SocialNetworksNotification { get; set; }

        [JsonProperty("chatBotNotification", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubscriptionNotificationStateModel ChatBotNotification { get; set; }

    }
}
