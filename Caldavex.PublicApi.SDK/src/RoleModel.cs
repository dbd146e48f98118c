/*
 * Role record with an id, two names and a list of permission strings; each is optional in JSON and
 * left out on write when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// Модель роли
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Roles.RoleModel, Caldavex.SystemApi")]
    public class RoleModel
    {
        
        /// <summary>
        /// Nullable, so a missing id stays null rather than 0; a number outside the Int32 range
        /// fails deserialization.
        /// </summary>
        [JsonProperty("id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public int? Id { get; set; }
    
        [JsonProperty("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("logicalName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string LogicalName { get; set; }
    
        /// <summary>
        /// Order and duplicates from the JSON array are kept, and an absent key gives null, not an
        /// empty list.
        /// </summary>
        [JsonProperty("permissions", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<string> Permissions { get; set; }
    
    }
}
