/*
 * A cancel result with no fields of its own; all its content comes from BaseOperationResultModel.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CancelOperationResultModel, Caldavex.PublicApi")]
	public class CancelOperationResultModel : BaseOperationResultModel
	{
	}
}
