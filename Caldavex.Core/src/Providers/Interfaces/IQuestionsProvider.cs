/*
 * Questionnaire contract: LoadQuestions returns no data of its own, Questions is a settable list,
 * and PostAnswers takes two flags and returns a PostAnswersModel.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IQuestionsProvider
    {
        Task LoadQuestions(bool onlyRequired);
        List<QuestionnaireItemModel> Questions { get; set; }
        Task<PostAnswersModel> PostAnswers(bool checkIfAnyChanged, bool saveAllFields);
    }


}
