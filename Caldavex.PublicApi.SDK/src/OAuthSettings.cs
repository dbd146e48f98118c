using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Параметры доступа для социальных сетей
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Social.Common.Model.OAuthSettings, Caldavex.Business.Social.Common")]
  public class OAuthSettings
  {
    /// <summary>
    /// Тип провайдера
    /// </summary>
    [JsonProperty("providerType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public OAuthProviderType? ProviderType { get; set; }


    /// <summary>
    /// ID записи
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Id { get; set; }


    /// <summary>
    /// Идентификатор приложения, полученный при его регистрации у поставщика.
    /// </summary>
    [JsonProperty("clientId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string ClientId { get; set; }


    /// <summary>
    /// Секретный ключ, полученный при регистрации приложения.
    /// </summary>
    [JsonProperty("clientSecret", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string ClientSecret { get; set; }


    /// <summary>
    /// Токен, полученный у провайдера, для последующего доступа к приложению.
    /// </summary>
    [JsonProperty("token", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Token { get; set; }


    /// <summary>
    /// Имя, которое необходимо отображать на клиенте
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }


    /// <summary>
    /// Признак активности является ли вызов к апи-методам связанным с использованием токена приложения, полученному в социальной сети.
    /// </summary>
    [JsonProperty("isActive", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsActive { get; set; }


    /// <summary>
    /// Протокол аутентификации.
    /// </summary>
    [JsonProperty("protocol", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public OAuthProtocolType? Protocol { get; set; }


    /// <summary>
    /// Уровень доступа.
    /// http://vk.com/dev/permissions
    /// </summary>
    [JsonProperty("scope", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Scope { get; set; }


    /// <summary>
    /// Настройка параметров передачи запросов токенов между CALDAVEX и провайдером
    /// </summary>
    [JsonProperty("requestTokenUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public OAuthUriSettings RequestTokenUri { get; set; }


    /// <summary>
    /// Настройки параметров передачи запросов авторизации между CALDAVEX и провайдером
    /// </summary>
    [JsonProperty("authorizeUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public OAuthUriSettings AuthorizeUri { get; set; }


    /// <summary>
    /// Настройки параметров передачи запросов доступа к токенам между CALDAVEX и провайдером
    /// </summary>
    [JsonProperty("accessTokenUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public OAuthUriSettings AccessTokenUri { get; set; }


    /// <summary>
    /// Ссылка, которая отображается в качестве подсказки у провайдера
    /// </summary>
    [JsonProperty("redirectUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string RedirectUri { get; set; }


    /// <summary>
    /// Настройки доступа для всех клиентов данного тренанта
    /// </summary>
    [JsonProperty("apiSettings", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ClientApiSettings ApiSettings { get; set; }
  }
}
