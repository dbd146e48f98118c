/*
 * A cancel request with no fields of its own; it sends only what OperationModel defines.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CancelOperationRequestModel, Caldavex.PublicApi")]
	public class CancelOperationRequestModel : OperationModel
	{
	}
}
