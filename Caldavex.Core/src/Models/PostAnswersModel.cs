using System.Collections.Generic;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models
{
    // Result of saving questionnaire answers with the server's message for each rejected question.
    public class PostAnswersModel
    {
        public bool IsSuccess { get; set; }

        public Dictionary<QuestionnaireItemModel, string> QuestionsWithErrors { get; set; }
    }
}
