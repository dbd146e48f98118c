/*
 * An attribute value holding a nullable boolean under "boolValue"; it derives from
 * AttributeValueModel and omits the key when the value is null.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.BoolValueModel, Caldavex.Common.Contract")]
	public class BoolValueModel : AttributeValueModel
	{
		[JsonProperty(PropertyName = "boolValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> BoolValue { get; set; }
	}
}
