/*
 * Agreement settings whose content can only be set within the assembly and whose format is
 * computed from that content.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Settings.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.Core.Settings
{
    public class LxAgreementSettings : IAgreementSettings
    {
        public string Content { get; internal set; }

        /// <summary>
        /// Recomputed on every read and serialized as the enum name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public FileFormat ContentFormat => this.Content.GetFileFormat();
    }
}
