using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.GoodsCatalog.GoodsCatalogBaseViewModel, Caldavex.Mobile.Contract")]
    public class GoodsCatalogBaseViewModel
    {
    }
}
