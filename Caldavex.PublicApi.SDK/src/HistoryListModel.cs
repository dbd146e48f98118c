using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryListModel, Caldavex.Mobile.Contract")]
    public class HistoryListModel
    {
        [JsonProperty("rows", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<HistoryItemModel> Rows { get; set; }
    }
}
