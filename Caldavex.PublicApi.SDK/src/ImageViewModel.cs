using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Files.ImageViewModel, Caldavex.Mobile.Contract")]
    public class ImageViewModel
    {
        [JsonProperty("fileId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? FileId { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
}
