using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Модель описания значений общих атрибутов
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.CommonAttributeValueModel, Caldavex.Mobile.Contract")]
    public class CommonAttributeValueModel
    {        
        /// <summary>
        /// xPath свойства
        /// </summary>
        [JsonProperty(PropertyName = "xPath", NullValueHandling = NullValueHandling.Ignore)]
        public System.String XPath { get; set; }
                
        /// <summary>
        /// Значение
        /// </summary>
        [JsonProperty(PropertyName = "value", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Value { get; set; }
    }
}
