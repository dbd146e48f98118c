using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OfferModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.OfferModel, Caldavex.Mobile.Contract")]
  public class OfferModel
  {
    /// <summary>
    /// Id property
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Id { get; set; }


    /// <summary>
    /// Priority property
    /// </summary>
    [JsonProperty("priority", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Priority { get; set; }


    /// <summary>
    /// Title property
    /// </summary>
    [JsonProperty("title", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Title { get; set; }


    /// <summary>
    /// Description property
    /// </summary>
    [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Description { get; set; }


    /// <summary>
    /// ShortDescription property
    /// </summary>
    [JsonProperty("shortDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string ShortDescription { get; set; }


    /// <summary>
    /// Begin property
    /// </summary>
    [JsonProperty("begin", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? Begin { get; set; }


    /// <summary>
    /// End property
    /// </summary>
    [JsonProperty("end", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? End { get; set; }


    /// <summary>
    /// RewardThumbnail property
    /// </summary>
    [JsonProperty("rewardThumbnail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public RewardThumbnail RewardThumbnail { get; set; }


    /// <summary>
    /// RewardImageId property
    /// </summary>
    [JsonProperty("rewardImageId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Guid? RewardImageId { get; set; }


    /// <summary>
    /// BrandIds property
    /// </summary>
    [JsonProperty("brandIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<Guid> BrandIds { get; set; }


    /// <summary>
    /// Brands property
    /// </summary>
    [JsonProperty("brands", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<BrandShortModel> Brands { get; set; }


    /// <summary>
    /// BrandId property
    /// </summary>
    [JsonProperty("brandId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Guid? BrandId { get; set; }


    /// <summary>
    /// Images property
    /// </summary>
    [JsonProperty("images", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<ImageViewModel> Images { get; set; }


    /// <summary>
    /// Instructions property
    /// </summary>
    [JsonProperty("instructions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<string> Instructions { get; set; }


    /// <summary>
    /// MerchantsCount property
    /// </summary>
    [JsonProperty("merchantsCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? MerchantsCount { get; set; }
  }
}
