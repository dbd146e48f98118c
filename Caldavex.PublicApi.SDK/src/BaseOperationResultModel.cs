/*
 * Describes the JSON body of an operation result: the transaction, device and operation
 * identifiers, an outcome code with its messages, and the returned cheque, loyalty programs and
 * identification data. Every property is nullable and marked NullValueHandling.Ignore. A property
 * left null is therefore omitted when serialized, and a key that is absent on reading leaves the
 * property null. Calculation and cancellation results derive from this class.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BaseOperationResultModel, Caldavex.PublicApi")]
	public class BaseOperationResultModel 
	{
		/// <summary>
		/// TransactionId is a nullable 64-bit integer, so a JSON null or a missing key leaves it
		/// null rather than zero.
		/// </summary>
		[JsonProperty(PropertyName = "transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int64> TransactionId { get; set; }
	
		[JsonProperty(PropertyName = "deviceLogicalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string DeviceLogicalId { get; set; }
	
		[JsonProperty(PropertyName = "operationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string OperationId { get; set; }
	
		/// <summary>
		/// Through StringEnumConverter, Code is written as the ErrorCode member's name rather than
		/// its number, and a null Code is left out of the JSON.
		/// </summary>
		[JsonProperty(PropertyName = "code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<ErrorCode> Code { get; set; }
	
		[JsonProperty(PropertyName = "errorMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string ErrorMessage { get; set; }
	
		[JsonProperty(PropertyName = "cashierMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string CashierMessage { get; set; }
	
		[JsonProperty(PropertyName = "chequeMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string ChequeMessage { get; set; }
	
		[JsonProperty(PropertyName = "cheque", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ChequeResponseModel Cheque { get; set; }
	
		/// <summary>
		/// A null list is omitted, while an empty list is written as [].
		/// </summary>
		[JsonProperty(PropertyName = "loyaltyPrograms", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<LoyaltyProgramResponseModel> LoyaltyPrograms { get; set; }
	
		[JsonProperty(PropertyName = "identificationData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<ItemDataModel> IdentificationData { get; set; }
	}
}
