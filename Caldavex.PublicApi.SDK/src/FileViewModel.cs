/*
 * Data contract for a file passed as JSON: its name, size, content text and MIME type.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Files.FileViewModel, Caldavex.SystemApi")]
    public class FileViewModel
    {
        [JsonProperty("fileName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }

        /// <summary>
        /// Held as an int?, so sizes above int.MaxValue, 2,147,483,647, cannot be represented.
        /// </summary>
        [JsonProperty("fileSize", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FileSize { get; set; }

        /// <summary>
        /// The content travels as a string; this type sets no encoding for binary data.
        /// </summary>
        [JsonProperty("content", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Content { get; set; }

        [JsonProperty("mimeType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MimeType { get; set; }

    }
}
