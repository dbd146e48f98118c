/*
 * History of one user attribute's values: the attribute is named by its type and two name strings,
 * and the model carries a list of history items with counts and an ordering number. Every scalar
 * is nullable, and a null one is left out of the JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.UserAttributeValues.PersonAttributeValueHistoryModel, Caldavex.Common.WebApi")]
	public class PersonAttributeValueHistoryModel
	{
		
		[JsonProperty("attributeType", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public UserAttributeType? AttributeType { get; set; }
		
		[JsonProperty("attributeLogicalName", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string AttributeLogicalName { get; set; }
		
		[JsonProperty("attributeName", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string AttributeName { get; set; }
		
		/// <summary>
		/// totalCount is a separate key from the list, and nothing here ties it to
		/// AttributeValueHistoryItems.Count.
		/// </summary>
		[JsonProperty("totalCount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? TotalCount { get; set; }
		
		[JsonProperty("hasOverflowCount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? HasOverflowCount { get; set; }

		
		/// <summary>
		/// A null list means the key was absent.
		/// </summary>
		[JsonProperty("attributeValueHistoryItems", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public List<AttributeValueHistoryItem> AttributeValueHistoryItems { get; set; }
		
		[JsonProperty("attributeOrder", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? AttributeOrder { get; set; }
		
	}
}
