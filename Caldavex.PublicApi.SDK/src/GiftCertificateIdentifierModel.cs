using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Processing.GiftCertificateIdentifierModel, Caldavex.Mobile.Contract")]
    public class GiftCertificateIdentifierModel
    {
    }
}
