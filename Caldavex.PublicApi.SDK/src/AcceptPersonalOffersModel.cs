/*
 * Carries a list of string ids for accepting personal offers and maps it to JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.PersonalOffer.AcceptPersonalOffersModel, Caldavex.PublicApi")]
    public class AcceptPersonalOffersModel
    {
        /// <summary>
        /// The ids property is left out of the JSON when the list is null.
        /// </summary>
        [JsonProperty("ids", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Ids { get; set; }
    }
}
