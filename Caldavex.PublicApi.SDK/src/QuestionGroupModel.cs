using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionGroupModel, Caldavex.Mobile.Contract")]
    public class QuestionGroupModel : QuestionnaireItemModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("questions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<QuestionModel> Questions { get; set; }
    }
}
