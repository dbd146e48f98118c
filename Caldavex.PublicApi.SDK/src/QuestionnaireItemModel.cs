using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionnaireItemModel, Caldavex.Mobile.Contract")]
    public class QuestionnaireItemModel
    {
    }
}
