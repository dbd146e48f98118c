/*
 * A purchase-cancel result that adds nothing to BaseOperationResultModel; it exists as a distinct
 * type only.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CancelPurchaseOperationResultModel, Caldavex.PublicApi")]
	public class CancelPurchaseOperationResultModel : BaseOperationResultModel
	{
	}
}
