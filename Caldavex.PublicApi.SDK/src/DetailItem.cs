/*
 * Data contract for one detail entry: a string id, a nested reward thumbnail, a title, a
 * description and a picture reference. All keys are optional and are left out of the JSON when
 * null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.DetailItem, Caldavex.Mobile.Contract")]
    public class DetailItem
    {
        /// <summary>
        /// The id is a string here, unlike the integer ids of the other contracts in this SDK.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("rewardThumbnail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public RewardThumbnail RewardThumbnail { get; set; }

        [JsonProperty("title", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// The picture is identified by a Guid. It is null when none is sent.
        /// </summary>
        [JsonProperty("picture", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Picture { get; set; }

    }
}
