/*
 * JSON contract for a user application record, with an id, a description, a partner name and a
 * scope, all optional. None is required on input, and each is left out of the output when null.
 * The class attribute pairs the type with the key x-caldavex-type and a server-side type name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.OAuth.UserApplicationViewModel, Caldavex.PublicApi")]
    public class UserApplicationViewModel
    {

        /// <summary>
        /// Nullable, so a record without an id reads as null rather than 0.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id
        { get; set; }


        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description
        { get; set; }


        [JsonProperty("partnerName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PartnerName
        { get; set; }


        [JsonProperty("scope", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Scope
        { get; set; }
    }
}
