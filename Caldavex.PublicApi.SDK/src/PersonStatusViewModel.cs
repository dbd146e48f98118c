/*
 * A person's standing within one named status set: the list of statuses, the current one, a
 * counter uid and its current value. Null members are skipped on serialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.StatusSystem.PersonStatusViewModel, Caldavex.Common.WebApi")]
	public class PersonStatusViewModel
	{
		
		[JsonProperty("name", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Name { get; set; }

		
		[JsonProperty("statuses", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public List<StatusViewModel> Statuses { get; set; }
		
		/// <summary>
		/// CurrentStatus is its own object; deserialization does not link it to any element of
		/// Statuses.
		/// </summary>
		[JsonProperty("currentStatus", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public StatusViewModel CurrentStatus { get; set; }
		
		[JsonProperty("counterUid", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string CounterUid { get; set; }
		
		[JsonProperty("currentValue", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? CurrentValue { get; set; }
		
	}
}
