/*
 * Describes one user action by its type, its state and an isDone flag. UserActionsResult carries a
 * list of these.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserActions.UserActionModel, Caldavex.Common.Contract")]
    public class UserActionModel
    {
        /// <summary>
        /// Both enum properties go through StringEnumConverter, so their JSON holds member names.
        /// An unknown name makes deserialization fail instead of leaving the property null.
        /// </summary>
        [JsonProperty("userActionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public UserActionType? UserActionType { get; set; }

        [JsonProperty("actionState", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ActionState? ActionState { get; set; }

        [JsonProperty("isDone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDone { get; set; }

    }
}
