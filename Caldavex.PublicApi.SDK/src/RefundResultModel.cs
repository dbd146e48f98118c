using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Processing.RefundResultModel, Caldavex.Mobile.Contract")]
    public class RefundResultModel
    {
    }
}
