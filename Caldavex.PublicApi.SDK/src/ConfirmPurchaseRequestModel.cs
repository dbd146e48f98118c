using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Запрос на подтверждение продажи
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ConfirmPurchaseRequestModel, Caldavex.PublicApi")]
    public class ConfirmPurchaseRequestModel : OperationModel
    {
    }
}
