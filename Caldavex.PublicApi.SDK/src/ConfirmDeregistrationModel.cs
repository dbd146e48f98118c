using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Модель по подтверждению запроса на дерегистрацию
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.UserInfo.ConfirmDeregistrationModel, Caldavex.PublicApi")]
    public class ConfirmDeregistrationModel
    {        
        /// <summary>
        /// Причина дерегистрации
        /// </summary>
        [JsonProperty(PropertyName = "reason", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Reason { get; set; }
                
        /// <summary>
        /// Код подтверждения
        /// </summary>
        [JsonProperty(PropertyName = "confirmCode", NullValueHandling = NullValueHandling.Ignore)]
        public System.String ConfirmCode { get; set; }
    }
}
