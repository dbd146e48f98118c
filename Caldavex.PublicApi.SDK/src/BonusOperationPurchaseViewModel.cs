/*
 * Extends PurchaseBriefViewModel with an operation type, which StringEnumConverter writes as the
 * OperationsType member's name; a null type is left out of the JSON.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.BonusOperationPurchaseViewModel, Caldavex.Common.Contract")]
	public class BonusOperationPurchaseViewModel : PurchaseBriefViewModel
	{
		[JsonProperty(PropertyName = "operationType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<OperationsType> OperationType { get; set; }
	}
}
