using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionErrorModel, Caldavex.Mobile.Contract")]
    public class QuestionErrorModel
    {
        [JsonProperty("idQuestion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IdQuestion { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Errors { get; set; }
    }
}
