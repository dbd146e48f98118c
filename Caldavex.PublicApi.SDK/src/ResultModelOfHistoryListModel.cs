/*
 * Wraps a HistoryListModel under "data" beside the inherited "result" status; with no value in the
 * JSON Data is null, and a null Data is skipped on writing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.History.Mobile.Contract.HistoryListModel, Caldavex.History.Mobile.Contract")]
    public class ResultModelOfHistoryListModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public HistoryListModel Data
        {
            get;
            set;
        }
    }
}
