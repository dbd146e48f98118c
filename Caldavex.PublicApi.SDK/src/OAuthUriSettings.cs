using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Параметры доступа для uri-адресов в социальной сети
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Social.Common.Model.OAuthUriSettings, Caldavex.Business.Social.Common")]
  public class OAuthUriSettings
  {
    /// <summary>
    /// Адрес для запроса
    /// </summary>
    [JsonProperty("target", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Target { get; set; }


    /// <summary>
    /// Метод для запроса
    /// </summary>
    [JsonProperty("method", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Method { get; set; }


    /// <summary>
    /// Дополнительные параметры для запроса
    /// </summary>
    [JsonProperty("parameters", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<HttpValue> Parameters { get; set; }
  }
}
