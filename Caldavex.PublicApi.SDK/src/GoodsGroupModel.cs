using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.GoodsCatalog.GoodsGroupModel, Caldavex.Mobile.Contract")]
    public class GoodsGroupModel
    {
    }
}
