/*
 * Counter view model subtype with no members of its own beyond its type tag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.PurchaseCounterViewModel, Caldavex.PublicApi")]
	public class PurchaseCounterViewModel : CounterViewModel
	{
	}
}
