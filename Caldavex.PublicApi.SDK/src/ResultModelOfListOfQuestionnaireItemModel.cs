/*
 * Response whose "data" is a list of QuestionnaireItemModel entries beside the inherited status; a
 * missing key yields a null Data rather than an empty list, so callers should check for null
 * before enumerating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionModel.QuestionnaireItemModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfListOfQuestionnaireItemModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<QuestionnaireItemModel> Data
        {
            get;
            set;
        }
    }
}
