/*
 * A purchase-cancel request with no fields of its own; it sends only what OperationModel defines.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CancelPurchaseRequestModel, Caldavex.PublicApi")]
	public class CancelPurchaseRequestModel : OperationModel
	{
	}
}
