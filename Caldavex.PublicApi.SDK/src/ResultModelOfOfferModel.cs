/*
 * Carries one OfferModel as the payload of a ResultModel reply, mapped through Newtonsoft.Json
 * attributes.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfOfferModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Offer.OfferModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfOfferModel : ResultModel
    {
        
        /// <summary>
        /// Stays null when the reply has no "data" or sends null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public OfferModel Data { get; set; }
    
    }
}
