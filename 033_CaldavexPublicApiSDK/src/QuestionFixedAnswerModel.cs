using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionFixedAnswerModel, Caldavex.Mobile.Contract")]
    public class QuestionFixedAnswerModel : QuestionnaireItemModel
    {
    }
}
