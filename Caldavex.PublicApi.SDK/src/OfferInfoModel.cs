using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OfferInfoModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.OfferInfoModel, Caldavex.PublicApi")]
  public class OfferInfoModel
  {
    /// <summary>
    /// Id property
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Id { get; set; }


    /// <summary>
    /// VersionId property
    /// </summary>
    [JsonProperty("versionId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? VersionId { get; set; }


    /// <summary>
    /// Name property
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }


    /// <summary>
    /// PrerefenceValue property
    /// </summary>
    [JsonProperty("prerefenceValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Double? PrerefenceValue { get; set; }


    /// <summary>
    /// Quantity property
    /// </summary>
    [JsonProperty("quantity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Double? Quantity { get; set; }


    /// <summary>
    /// CurrencyAbbreviation property
    /// </summary>
    [JsonProperty("currencyAbbreviation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string CurrencyAbbreviation { get; set; }
  }
}
