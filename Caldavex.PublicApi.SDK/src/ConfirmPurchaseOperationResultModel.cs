using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Модель результата проведения операции по подтверждению продажи
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ConfirmPurchaseOperationResultModel, Caldavex.PublicApi")]
    public class ConfirmPurchaseOperationResultModel : BaseOperationResultModel
    {
    }
}
