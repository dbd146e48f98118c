/*
 * History data for a balance change. It adds "positionInfo", a list of
 * KeyValuePairOfInt32AndDecimal entries that is omitted from the JSON when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.History.Mobile.Contract.ChangeBalanceDataModel, Caldavex.History.Mobile.Contract")]
	public class ChangeBalanceDataModel : HistoryDataModel
	{
		[JsonProperty(PropertyName = "positionInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<KeyValuePairOfInt32AndDecimal> PositionInfo { get; set; }
	}
}
