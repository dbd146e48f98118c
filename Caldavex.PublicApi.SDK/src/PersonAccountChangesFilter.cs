/*
 * Filter for a person's account changes, with an optional date range and an optional set of change
 * types; any member left null is dropped from the serialized filter.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.PersonAccountChangesFilter, Caldavex.Common.Contract")]
	public class PersonAccountChangesFilter
	{
		
		[JsonProperty("fromDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? FromDate { get; set; }
		
		[JsonProperty("toDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? ToDate { get; set; }
		
		/// <summary>
		/// ItemConverterType applies StringEnumConverter to each list element, so the array carries
		/// enum names.
		/// </summary>
		[JsonProperty("changeTypes", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore, ItemConverterType=typeof(StringEnumConverter))]
		public List<AccountChangeType> ChangeTypes { get; set; }
		
	}
}
