/*
 * Extends ChangeBalanceDataModel with reward-specific fields, all optional and each omitted from
 * serialized JSON when null.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// Данные вознаграждения
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.History.Mobile.Contract.RewardDataModel, Caldavex.History.Mobile.Contract")]
    public class RewardDataModel : ChangeBalanceDataModel
    {
        
        /// <summary>
        /// Kept as an opaque string, with no format checked on read.
        /// </summary>
        [JsonProperty("offerExternalId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string OfferExternalId { get; set; }
    
        /// <summary>
        /// StringEnumConverter writes the enum member name as a JSON string instead of a number;
        /// the nullable type lets a missing key stay null instead of becoming the zero value.
        /// </summary>
        [JsonProperty("rewardType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RewardDataType? RewardType { get; set; }
    
        [JsonProperty("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string Description { get; set; }
    
    }
}
