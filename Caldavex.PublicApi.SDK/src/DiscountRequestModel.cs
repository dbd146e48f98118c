/*
 * Request contract built on BasePaymentRequestModel that adds a pays list of ChequePayInfoModel
 * entries. When the list is null, the key is not written at all.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.DiscountRequestModel, Caldavex.PublicApi")]
    public class DiscountRequestModel : BasePaymentRequestModel
    {
        [JsonProperty("pays", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.ChequePayInfoModel> Pays { get; set; }

    }
}
