using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionModel, Caldavex.Mobile.Contract")]
    public class QuestionModel : QuestionnaireQuestionModel
    {
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("logicalName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LogicalName { get; set; }

        [JsonProperty("questionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public QuestionModelType? QuestionType { get; set; }

        [JsonProperty("isRequired", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsRequired { get; set; }

        [JsonProperty("isReadOnly", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReadOnly { get; set; }

        [JsonProperty("isMultiSelect", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsMultiSelect { get; set; }

        [JsonProperty("fixedAnswers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<QuestionFixedAnswerModel> FixedAnswers { get; set; }

        [JsonProperty("answer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public QuestionAnswerModel Answer { get; set; }
    }
}
