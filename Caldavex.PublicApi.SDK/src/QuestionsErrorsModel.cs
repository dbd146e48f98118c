using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionsErrorsModel, Caldavex.Mobile.Contract")]
    public class QuestionsErrorsModel
    {
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<QuestionErrorModel> Errors { get; set; }
    }
}
