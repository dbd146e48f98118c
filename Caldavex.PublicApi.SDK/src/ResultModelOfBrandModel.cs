/*
 * Response envelope pairing the inherited "result" status with a single BrandModel under "data",
 * which is null whenever the JSON gives no value.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Brands.BrandModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfBrandModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public BrandModel Data
        {
            get;
            set;
        }
    }
}
