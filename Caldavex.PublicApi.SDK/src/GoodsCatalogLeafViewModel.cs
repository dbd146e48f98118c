using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.GoodsCatalog.GoodsCatalogLeafViewModel, Caldavex.Mobile.Contract")]
    public class GoodsCatalogLeafViewModel : GoodsCatalogBaseViewModel
    {
    }
}
