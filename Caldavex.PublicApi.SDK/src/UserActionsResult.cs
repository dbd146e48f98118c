/*
 * Wraps a list of UserActionModel items under actions. A null list is omitted from the JSON, while
 * an empty one is written as [].
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserActions.UserActionsResult, Caldavex.Common.Contract")]
    public class UserActionsResult
    {
        [JsonProperty("actions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<UserActionModel> Actions { get; set; }

    }
}
