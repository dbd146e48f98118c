/*
 * Extends AccountChangeViewModel with a balance, the date and description of the source operation,
 * and nested purchase and offer objects. Serialized JSON carries the base members together with
 * these. Each added member is optional and is dropped when null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Payments.DetailedAccountChangeViewModel, Caldavex.SystemApi")]
    public class DetailedAccountChangeViewModel : AccountChangeViewModel
    {
        /// <summary>
        /// A nullable double, so both an absent key and an explicit null read as null, not zero.
        /// </summary>
        [JsonProperty("balance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Balance { get; set; }

        [JsonProperty("sourceOperationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? SourceOperationDate { get; set; }

        [JsonProperty("sourceOperationDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SourceOperationDescription { get; set; }

        /// <summary>
        /// Purchase and offer are nested contracts, each left out of the output when unset.
        /// </summary>
        [JsonProperty("purchase", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public BonusOperationPurchaseViewModel Purchase { get; set; }

        [JsonProperty("offer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public OfferInfoShortViewModel Offer { get; set; }

    }
}
