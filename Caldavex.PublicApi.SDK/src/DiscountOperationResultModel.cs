/*
 * Result contract that extends BaseOperationResultModel with a list of gift certificates. The base
 * members serialize alongside it, and a null list is left out of the JSON.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.DiscountOperationResultModel, Caldavex.PublicApi")]
    public class DiscountOperationResultModel : BaseOperationResultModel
    {
        [JsonProperty("giftCertificates", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.GiftCertificateModel> GiftCertificates { get; set; }

    }
}
