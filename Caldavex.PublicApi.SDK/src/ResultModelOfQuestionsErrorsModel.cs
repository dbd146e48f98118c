/*
 * Envelope pairing the inherited ResultModel fields with a single QuestionsErrorsModel read from
 * "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfQuestionsErrorsModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionsErrorsModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfQuestionsErrorsModel : ResultModel
    {
        
        /// <summary>
        /// Optional key: its absence raises no error and leaves Data null, so check it before use.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public QuestionsErrorsModel Data { get; set; }
    
    }
}
