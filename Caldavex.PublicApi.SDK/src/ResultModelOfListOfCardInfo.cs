/*
 * Response with a list of CardInfo entries under "data" plus the inherited status; a missing key
 * yields a null Data rather than an empty list, so null-check before iterating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[Caldavex.Mobile.Contract.Models.Cards.CardInfo, Caldavex.Mobile.Contract")]
    public class ResultModelOfListOfCardInfo : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CardInfo> Data
        {
            get;
            set;
        }
    }
}
