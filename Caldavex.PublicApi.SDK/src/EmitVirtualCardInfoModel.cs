/*
 * Data contract reporting how many virtual cards exist now and whether issuing another is allowed.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.EmitVirtualCardInfoModel, Caldavex.Mobile.Contract")]
    public class EmitVirtualCardInfoModel
    {
        [JsonProperty("currentCountOfVirtualCards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CurrentCountOfVirtualCards { get; set; }

        /// <summary>
        /// A response without this key leaves the flag null, so whether null means allowed or
        /// denied is up to the reader.
        /// </summary>
        [JsonProperty("isVirtualCardEmissionAllowed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsVirtualCardEmissionAllowed { get; set; }

    }
}
