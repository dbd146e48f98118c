using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionFixedAnswerModel, Caldavex.Mobile.Contract")]
    public class QuestionFixedAnswerModel : QuestionnaireItemModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("isCustom", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCustom { get; set; } = false;

        [JsonProperty("isSelected", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSelected { get; set; } = false;
    }
}
