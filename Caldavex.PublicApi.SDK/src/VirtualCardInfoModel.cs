/*
 * Declares no members of its own; it differs from SystemApiCardInfoModel only in its class
 * attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Cards.VirtualCardInfoModel, Caldavex.SystemApi")]
    public class VirtualCardInfoModel : SystemApiCardInfoModel
    {
    }
}
