using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Информация о партнере
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.WebSites.Common.Models.PartnerModel, Caldavex.WebSites.Common")]
  public class PartnerModel
  {
    /// <summary>
    /// Идентификатор партнера
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Id { get; set; }


    /// <summary>
    /// Внешний идентификатор партнера
    /// </summary>
    [JsonProperty("externalId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Guid? ExternalId { get; set; }


    /// <summary>
    /// Имя партнера
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }


    /// <summary>
    /// Признак возможности редактирования требований партнера
    /// </summary>
    [JsonProperty("canEdit", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public bool? CanEdit { get; set; }


    /// <summary>
    /// Список благодарственный программ партнера
    /// </summary>
    [JsonProperty("loyaltyPrograms", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<PartnerLoyaltyProgramModel> LoyaltyPrograms { get; set; }


    /// <summary>
    /// ЮрНазвание
    /// </summary>
    [JsonProperty("legalName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string LegalName { get; set; }
  }
}
