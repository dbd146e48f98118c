/*
 * Shared name and contact fields for a system user: first, last and patronymic names, phone, email
 * and an integer time zone. SystemUserCreateModel and SystemUserViewModel both inherit these
 * fields.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.SystemUserBaseViewModel, Caldavex.SystemApi")]
    public class SystemUserBaseViewModel
    {
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("patronymicName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PatronymicName { get; set; }

        [JsonProperty("phone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }

        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        /// <summary>
        /// TimeZone is a plain nullable int. This class attaches no unit or range to it, so its
        /// meaning rests on whoever produces the JSON.
        /// </summary>
        [JsonProperty("timeZone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TimeZone { get; set; }

    }
}
