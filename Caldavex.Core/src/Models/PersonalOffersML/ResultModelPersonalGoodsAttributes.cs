/*
 * Extends the SDK's ResultModel with an optional PersonalGoodsAttributesModel read from the JSON
 * key data; a null Data is omitted on serialization.
 */
using Newtonsoft.Json;
using Caldavex.PublicApi.SDK;


namespace Caldavex.Core.Models.PersonalOffersML
{
    public class ResultModelPersonalGoodsAttributes : ResultModel
    {
        public ResultModelPersonalGoodsAttributes()
        {

        }

        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PersonalGoodsAttributesModel Data { get; set; }

    }
}
