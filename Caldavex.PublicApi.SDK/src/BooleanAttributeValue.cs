/*
 * A standalone boolean attribute value: the value plus the attribute's id, logical name, name and
 * an isRelated flag. Unlike BoolValueModel it inherits nothing, and its value sits under "value"
 * rather than "boolValue".
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Business.Announcement.Model.BooleanAttributeValue, Caldavex.Business.Announcement.Model")]
	public class BooleanAttributeValue 
	{
		/// <summary>
		/// Value is nullable, so three states are possible: true, false, or absent from the JSON
		/// when null.
		/// </summary>
		[JsonProperty(PropertyName = "value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> Value { get; set; }
	
		[JsonProperty(PropertyName = "attributeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> AttributeId { get; set; }
	
		/// <summary>
		/// AttributeLogicalName and AttributeName are separate keys; either may be null and is then
		/// omitted.
		/// </summary>
		[JsonProperty(PropertyName = "attributeLogicalName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string AttributeLogicalName { get; set; }
	
		[JsonProperty(PropertyName = "attributeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string AttributeName { get; set; }
	
		[JsonProperty(PropertyName = "isRelated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> IsRelated { get; set; }
	}
}
