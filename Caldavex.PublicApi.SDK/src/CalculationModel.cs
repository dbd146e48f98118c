/*
 * Holds the state of a calculation: an enum state, flags for whether it can be and has been
 * calculated, a calculation date, a person count and an error reason.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Business.Calculations.CalculationModel, Caldavex.Business.Calculations")]
	public class CalculationModel 
	{
		/// <summary>
		/// CalculationState is written as the enum member's name through StringEnumConverter.
		/// </summary>
		[JsonProperty(PropertyName = "calculationState", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<CalculationState> CalculationState { get; set; }
	
		[JsonProperty(PropertyName = "isAbleToCalculate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> IsAbleToCalculate { get; set; }
	
		/// <summary>
		/// CalculationDate is a DateTimeOffset, so its offset from UTC is kept when written as an
		/// ISO 8601 string.
		/// </summary>
		[JsonProperty(PropertyName = "calculationDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<DateTimeOffset> CalculationDate { get; set; }
	
		/// <summary>
		/// PersonsCount is nullable, so an absent count reads as null rather than 0.
		/// </summary>
		[JsonProperty(PropertyName = "personsCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> PersonsCount { get; set; }
	
		/// <summary>
		/// ErrorReason is free text and is omitted when null.
		/// </summary>
		[JsonProperty(PropertyName = "errorReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string ErrorReason { get; set; }
	
		[JsonProperty(PropertyName = "isCalculated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> IsCalculated { get; set; }
	}
}
