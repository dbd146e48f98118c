/*
 * Data contract describing a currency in JSON: identifiers, text fields, a deletion flag and a
 * nested name-case object. Every member is optional. Nulls are dropped on write, and absent keys
 * stay null on read.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.CurrencyInfoModel, Caldavex.Common.Contract")]
    public class CurrencyInfoModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("externalId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExternalId { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a payload without isDeleted reads as null rather than false.
        /// </summary>
        [JsonProperty("isDeleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Nested object, left out of the output entirely when null.
        /// </summary>
        [JsonProperty("nameCases", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public NameCaseModel NameCases { get; set; }

    }
}
