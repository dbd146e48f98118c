/*
 * Envelope pairing the inherited "result" status with a GoodsCatalogLeafViewModel under "data"; a
 * missing or null value leaves Data null, and a null Data is left out when serializing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.WebApi.Models.GoodsCatalog.GoodsCatalogLeafViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfGoodsCatalogLeafViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public GoodsCatalogLeafViewModel Data
        {
            get;
            set;
        }
    }
}
