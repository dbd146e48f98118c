using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Описывает информацию о связи соц.сети и учетной записи пользователя
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Social.Common.Model.OAuthUserGroupMember, Caldavex.Business.Social.Common")]
  public class OAuthUserGroupMember
  {
    /// <summary>
    /// Тип поддерживаемой социальной сети
    /// </summary>
    [JsonProperty("providerType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public OAuthProviderType? ProviderType { get; set; }


    /// <summary>
    /// Идентификатор группы участников
    /// </summary>
    [JsonProperty("groupId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string GroupId { get; set; }
  }
}
