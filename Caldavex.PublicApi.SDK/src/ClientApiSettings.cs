using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Настройки для вызова Client Api
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Social.Common.Model.ClientApiSettings, Caldavex.Business.Social.Common")]
    public class ClientApiSettings
    {        
        /// <summary>
        /// Uri данных
        /// </summary>
        [JsonProperty(PropertyName = "uri", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Uri { get; set; }
                
        /// <summary>
        /// Ключ присланный от бизнес-клиента
        /// </summary>
        [JsonProperty(PropertyName = "applicationKey", NullValueHandling = NullValueHandling.Ignore)]
        public System.String ApplicationKey { get; set; }
    }
}
