using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionAnswerModel, Caldavex.Mobile.Contract")]
    public class QuestionAnswerModel
    {
        [JsonProperty("questionId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? QuestionId { get; set; }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        [JsonProperty("fixedAnswerIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<int> FixedAnswerIds { get; set; }
    }
}
