/*
 * Carries a user's integer id and person GUID on top of PartialRequiredViewModel; both are
 * nullable and dropped from the JSON when unset.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.BaseUserViewModel, Caldavex.Common.Contract")]
	public class BaseUserViewModel : PartialRequiredViewModel
	{
		[JsonProperty(PropertyName = "id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> Id { get; set; }
	
		/// <summary>
		/// PersonUid is a Guid, serialized as its string form.
		/// </summary>
		[JsonProperty(PropertyName = "personUid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Guid> PersonUid { get; set; }
	}
}
