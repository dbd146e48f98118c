using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Результат подтверждения проверочного кода
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.ConfirmCodeResultModel, Caldavex.Mobile.Contract")]
    public class ConfirmCodeResultModel
    {        
        /// <summary>
        /// Длина кода для подтверждения
        /// </summary>
        [JsonProperty(PropertyName = "codeLength", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? CodeLength { get; set; }
    }
}
