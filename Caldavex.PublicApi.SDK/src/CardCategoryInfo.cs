/*
 * Describes a card category with an integer id, a title, a logical name, a list of images and a
 * card count.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Cards.CardCategoryInfo, Caldavex.Common.Contract")]
	public class CardCategoryInfo 
	{
		[JsonProperty(PropertyName = "id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> Id { get; set; }
	
		[JsonProperty(PropertyName = "title", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Title { get; set; }
	
		/// <summary>
		/// LogicalName is a key separate from Title, and each is dropped independently when null.
		/// </summary>
		[JsonProperty(PropertyName = "logicalName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string LogicalName { get; set; }
	
		[JsonProperty(PropertyName = "images", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<ImageViewModel> Images { get; set; }
	
		/// <summary>
		/// CardCount is nullable, so an unknown count reads as null rather than 0, and a null count
		/// is left out when written.
		/// </summary>
		[JsonProperty(PropertyName = "cardCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> CardCount { get; set; }
	}
}
