/*
 * Extends ChangeBalanceDataModel with a money amount, a withdraw type and a description. Each is
 * optional and omitted from the JSON when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.History.Mobile.Contract.WithdrawDataModel, Caldavex.History.Mobile.Contract")]
    public class WithdrawDataModel : ChangeBalanceDataModel
    {

        /// <summary>
        /// A nullable double, so a missing amount reads as null rather than 0.
        /// </summary>
        [JsonProperty("moneyAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? MoneyAmount
        { get; set; }


        /// <summary>
        /// StringEnumConverter writes the WithdrawDataType member name instead of its numeric
        /// value.
        /// </summary>
        [JsonProperty("withdrawType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public WithdrawDataType? WithdrawType
        { get; set; }


        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description
        { get; set; }
    }
}
