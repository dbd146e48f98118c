using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionMultipleGroupModel, Caldavex.Mobile.Contract")]
    public class QuestionMultipleGroupModel : QuestionnaireItemModel
    {
    }
}
