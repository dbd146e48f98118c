/*
 * Loads a questionnaire through the user-info service, keeps a snapshot of its answers, and posts
 * either every answer or only those changed since loading. LoadQuestions must run first: it fills
 * Questions and the cloned InitialAnswers that GetChangedAnswers compares against by position.
 * PostAnswers gathers the answers, may ask the user to confirm when something changed, sends them,
 * and maps server errors back onto the flattened question list that PlainQuestions builds. Answer
 * and question flattening both read top-level questions and the children of plain groups, and skip
 * multiple-groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
namespace Caldavex.Core.Providers
{
    public class QuestionsProvider : IQuestionsProvider
    {
        public QuestionsProvider(IUserInformService userInformService)
        {
            UserInfoService = userInformService;
        }
        
        private IUserInformService UserInfoService { get; }
        /// <summary>
        /// Cloned at load time so later edits to the live answers do not alter this baseline; entry
        /// i pairs with entry i of GetAnswersFromQuestions(Questions).
        /// </summary>
        private List<QuestionAnswerModel> InitialAnswers { get; set; }

        /// <summary>
        /// Rebuilt on every read, so it always reflects the current Questions tree.
        /// </summary>
        public List<QuestionModel> PlainQuestions => GetAllQuestions(Questions).ToList();
        public List<QuestionnaireItemModel> Questions { get; set; }

        public async Task LoadQuestions(bool onlyRequired)
        {
            var result = await UserInfoService.GetQuestions(onlyRequired);

            if (result.HasErrors)
            {
                // On failure each error is reported to the user, and Questions and InitialAnswers
                // keep their previous values.
                await result.NotifyAboutEveryError();
                return;
            }

            Questions = result.ResultModel.Data.ToList();
            InitialAnswers = GetAnswersFromQuestions(Questions)
                                  .Select(x => x.Clone())
                                  .ToList();
        }

        public async Task<PostAnswersModel> PostAnswers(bool checkIfAnyChanged, bool saveAllFields)
        {
            // saveAllFields sends every answer; otherwise only answers that differ from the
            // load-time snapshot are sent.
            var answersToSave = saveAllFields ? GetAnswersFromQuestions(Questions) : GetChangedAnswers();
            var answersList = answersToSave.ToList();
            var errors = ValidateAnswers(answersList);
            // Any validation entry stops the post before the server is called.
            if (errors.Count > 0)
            {
                return new PostAnswersModel
                {
                    IsSuccess = false,
                    QuestionsWithErrors = errors
                };
            }

            // The prompt appears only when something changed; if no IUserDialogs is registered,
            // posting goes ahead without asking.
            if (checkIfAnyChanged && CheckAnyFieldIsChanged())
            {
                if (MvvmCross.Mvx.IoCProvider.TryResolve(out IUserDialogs userDialogs))
                {
                    var isConfirmed = await userDialogs.ConfirmAsync(
                        Localize.GetText("QuestionaryViewModel.Confirm.SaveChanges"),
                        Localize.GetText("Dialogs.Alert.Title"),
                        Localize.GetText("Dialogs.Buttons.Yes"),
                        Localize.GetText("Dialogs.Buttons.No"));
                    // Declining counts as success: nothing is posted and no errors are returned.
                    if (!isConfirmed)
                    {
                        return new PostAnswersModel
                        {
                            IsSuccess = true,
                        };
                    }
                }
            }

            var result = await UserInfoService.PostAnswers(answersList);
            // A missing result is reported as a failure with an empty error map, so no question is
            // marked.
            if (!result.HasResult)
            {
                return new PostAnswersModel
                {
                    IsSuccess = false,
                    QuestionsWithErrors = new Dictionary<QuestionnaireItemModel, string>(),
                };
            }

            var postedAnswers = result.ResultModel;
            // A response with no Data, or with no errors, means success.
            if (postedAnswers.Data?.Errors == null || !postedAnswers.Data.Errors.Any())
            {
                return new PostAnswersModel
                {
                    IsSuccess = true
                };
            }
            
            var postedErrors = postedAnswers.Data.Errors.ToList();
            var currentErrors = new Dictionary<QuestionnaireItemModel, string>();
            foreach (var questionError in postedErrors)
            {
                // Server errors name questions by string id, which is matched against the text of
                // the numeric Id, e.g. Id 42 matches "42"; questions without an Id never match,
                // and PlainQuestions is rebuilt for each error.
                var qError = PlainQuestions.FirstOrDefault(x => x.Id.HasValue && x.Id.Value.ToString() == questionError.IdQuestion);
                // Only the first error entry for a question is kept, and its messages are joined,
                // so ["Required", "Too long"] becomes "Required; Too long". Unmatched ids are
                // dropped, which can leave the map empty while IsSuccess stays false.
                if (qError != null && !currentErrors.ContainsKey(qError))
                {
                    currentErrors.Add(qError, string.Join("; ", questionError.Errors));
                }
            }

            return new PostAnswersModel
            {
                IsSuccess = false,
                QuestionsWithErrors = currentErrors
            };
        }

        /// <summary>
        /// Flattens one level: a top-level question gives its own answer, a plain group gives its
        /// children's answers in list order, and a multiple-group gives none. The multiple-group
        /// test comes before the group test, so such items are skipped even if they also match
        /// QuestionGroupModel.
        /// </summary>
        private static IEnumerable<QuestionAnswerModel> GetAnswersFromQuestions(IEnumerable<QuestionnaireItemModel> questions)
        {
            var res = new List<QuestionAnswerModel>();
            foreach (var q in questions)
            {
                if (q is QuestionModel question)
                {
                    res.Add(question.Answer);
                    continue;
                }
                
                if (q is QuestionMultipleGroupModel)
                {
                    continue;
                }

                if (q is QuestionGroupModel group)
                {
                    group.Questions.ForEach(x => res.Add(x.Answer));
                    continue;
                }
            }

            return res;
        }


        /// <summary>
        /// Same traversal as GetAnswersFromQuestions but returns the questions themselves, so both
        /// lists line up item for item.
        /// </summary>
        private static IEnumerable<QuestionModel> GetAllQuestions(IEnumerable<QuestionnaireItemModel> questions)
        {
            var res = new List<QuestionModel>();
            foreach (var q in questions)
            {
                if (q is QuestionModel question)
                {
                    res.Add(question);
                    continue;
                }
                
                if (q is QuestionMultipleGroupModel)
                {
                    continue;
                }

                if (q is QuestionGroupModel group)
                {
                    group.Questions.ForEach(x => res.Add(x));
                    continue;
                }
            }

            return res;
        }

        /// <summary>
        /// Lazy iterator that pairs current and initial answers by index. This requires the
        /// question tree to have the same shape and order as it had at load time.
        /// </summary>
        private IEnumerable<QuestionAnswerModel> GetChangedAnswers()
        {
            var curAnswers = GetAnswersFromQuestions(Questions).ToList();

            for (var i = 0; i < curAnswers.Count; i++)
            {
                var cur = curAnswers[i];
                var iniital = InitialAnswers[i];

                // Null and empty strings count as equal: initial null with current "" is
                // unchanged, while initial "a" with current "" is changed.
                var isEmptyValue = string.IsNullOrEmpty(cur.Value) && string.IsNullOrEmpty(iniital.Value);

                // FixedAnswerIds is compared by reference, so it counts as changed whenever the
                // current answer holds a different list instance from the snapshot.
                if (!ReferenceEquals(cur.FixedAnswerIds, iniital.FixedAnswerIds) ||
                    (cur.Value != iniital.Value && !isEmptyValue))
                {
                    yield return cur;
                }
            }
        }

        public bool CheckAnyFieldIsChanged()
        {
            var changedAnswers = GetChangedAnswers();
            // Any() stops at the first changed answer because the iterator is lazy.
            return changedAnswers.Any();
        }

        private Dictionary<QuestionnaireItemModel, string> ValidateAnswers(IEnumerable<QuestionAnswerModel> answersToValidate)
        {
            var res = new Dictionary<QuestionnaireItemModel, string>();
            
            return res;
        }
    }
}
