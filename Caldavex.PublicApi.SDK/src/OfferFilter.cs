using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OfferFilter model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.OfferFilter, Caldavex.Mobile.Contract")]
  public class OfferFilter
  {
    /// <summary>
    /// MerchantId property
    /// </summary>
    [JsonProperty("merchantId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? MerchantId { get; set; }


    /// <summary>
    /// OfferState property
    /// </summary>
    [JsonProperty("offerState", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public OfferState? OfferState { get; set; }


    /// <summary>
    /// From property
    /// </summary>
    [JsonProperty("from", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? From { get; set; }


    /// <summary>
    /// Count property
    /// </summary>
    [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Count { get; set; }


    /// <summary>
    /// Type property
    /// </summary>
    [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public CommunicationOfferType? Type { get; set; }


    /// <summary>
    /// CategoryFilterType property
    /// </summary>
    [JsonProperty("categoryFilterType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public OfferCategoryFilterType? CategoryFilterType { get; set; }


    /// <summary>
    /// CategoryLogicalNames property
    /// </summary>
    [JsonProperty("categoryLogicalNames", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<string> CategoryLogicalNames { get; set; }
  }
}
