/*
 * Extends the SDK's ResultModel with an optional PersonalGoodsModel read from the JSON key data; a
 * null Data is omitted on serialization.
 */
using Newtonsoft.Json;
using Caldavex.PublicApi.SDK;


namespace Caldavex.Core.Models.PersonalOffersML
{
    public class ResultModelPersonalGoods : ResultModel
    {
        public ResultModelPersonalGoods()
        {

        }

        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PersonalGoodsModel Data { get; set; }

    }
}
