using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Описывает информацию о связи соц.сети и учетной записи пользователя
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Social.Common.Model.OAuthIdentifierInfo, Caldavex.Business.Social.Common")]
  public class OAuthIdentifierInfo
  {
    /// <summary>
    /// Тип поддерживаемой социальной сети
    /// </summary>
    [JsonProperty("provider", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public OAuthProviderType? Provider { get; set; }


    /// <summary>
    /// Идентификатор пользователя в социальной сети
    /// </summary>
    [JsonProperty("userId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string UserId { get; set; }


    /// <summary>
    /// Дата привязки
    /// </summary>
    [JsonProperty("creationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? CreationDate { get; set; }
  }
}
