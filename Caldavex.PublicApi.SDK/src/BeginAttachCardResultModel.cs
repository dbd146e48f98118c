/*
 * Holds a single nullable integer, the confirmation code length, under "confirmCodeLength"; it is
 * omitted from the JSON when null.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.BeginAttachCardResultModel, Caldavex.Mobile.Contract")]
	public class BeginAttachCardResultModel 
	{
		[JsonProperty(PropertyName = "confirmCodeLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> ConfirmCodeLength { get; set; }
	}
}
