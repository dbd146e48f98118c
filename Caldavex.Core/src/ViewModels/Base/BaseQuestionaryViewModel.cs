using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Elements.Questions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Providers.Interfaces;
using System.Linq;
using Caldavex.Core.Extensions;
using Acr.UserDialogs;

namespace Caldavex.Core.ViewModels.Base
{
	/// <summary>
	/// Lists questionnaire sections built from the provider's questions; subclasses choose the
	/// question set through OnlyRequired and the after-save step through SuccessAction.
	/// </summary>
	public class BaseQuestionaryViewModel : BaseCollectionViewModel<QuestionSectionCellElement>, IBaseQuestionaryViewModel
	{
		#region Свойства

		/// <summary>
		/// Провадер для работы с вопросами
		/// </summary>
		protected IQuestionsProvider QuestionsProvider { get; }

		/// <summary>
		/// Только обязательные вопросы
		/// </summary>
		protected virtual bool OnlyRequired => false;

		public override string Title => this["QuestionaryViewModel.Title"];
		#endregion

		protected BaseQuestionaryViewModel(IQuestionsProvider questionsProvider)
		{
			QuestionsProvider = questionsProvider;
		}

		#region Команды

		public IMvxCommand SaveCommand => new MvxAsyncCommand(DoSaveCommand);
		#endregion

		/// <summary>
		/// The loading indicator is hidden whether LoadQuestions completes or throws.
		/// A null question list yields an empty list, not null.
		/// </summary>
		protected override async Task<IList<QuestionSectionCellElement>> LoadOnDemandItems(CancellationToken ct = default)
		{
			UserDialogs.ShowLoading();
			try
			{
				await QuestionsProvider.LoadQuestions(OnlyRequired);
			}
			finally
			{
				UserDialogs.HideLoading();
			}
			return QuestionsProvider.Questions != null ? ConvertTemplateNodes(QuestionsProvider.Questions) : new List<QuestionSectionCellElement>();
		}

		/// <summary>
		/// Multiple-group items are skipped entirely. A group becomes one section holding all its
		/// questions, and a single question becomes a section of its own.
		/// </summary>
		private static List<QuestionSectionCellElement> ConvertTemplateNodes(IEnumerable<QuestionnaireItemModel> questions)
		{
			List<QuestionSectionCellElement> converted = new List<QuestionSectionCellElement>();
			foreach (var questionItem in questions)
			{
				if (questionItem is QuestionMultipleGroupModel)
					continue;
				if (questionItem is QuestionGroupModel group)
				{
					group.Questions.ForEach(PrepareForEmptyValue);
					converted.Add(new QuestionSectionCellElement(group));
					continue;
				}
				if (questionItem is QuestionModel question)
				{
					PrepareForEmptyValue(question);
					converted.Add(new QuestionSectionCellElement(question));
				}
			}

			return converted;
		}

		/// <summary>
		/// Добавляет пустые значения в вопросы, если тип чек-боксы или выпадающий список
		/// </summary>
		/// <param name="question"></param>
		private static void PrepareForEmptyValue(QuestionModel question)
		{
			// Only optional, editable questions with a null or empty answer are filled. Checkbox
			// and dictionary types get "0", numeric gets null and every other type gets an empty
			// string.
			if (question.IsRequired == false && question.IsReadOnly != true && string.IsNullOrEmpty(question.Answer.Value))
			{
				if (question.QuestionType == QuestionModelType.Checkbox || question.QuestionType == QuestionModelType.Dictionary)
					question.Answer.Value = "0";
				else if (question.QuestionType == QuestionModelType.Numeric)
					question.Answer.Value = null;
				else
					question.Answer.Value = string.Empty;
			}
		}

		/// <summary>
		/// Сохранение данных введенных при опросе
		/// </summary>
		/// <returns></returns>
		protected virtual Task DoSaveCommand()
		{
			return this.SendApiCommand(async (context) =>
			{
				var viewResult = await QuestionsProvider.PostAnswers(false, false);
				await NextStepAfterSave(viewResult);
			});
		}

		/// <summary>
		/// Продолжить операции после сохранения
		/// </summary>
		/// <param name="answersModel"></param>
		/// <returns></returns>
		protected async Task NextStepAfterSave(PostAnswersModel answersModel)
		{
			// On success the base behaviour closes the screen; otherwise the server errors are
			// mapped onto the questions still shown.
			if(answersModel.IsSuccess)
				await SuccessAction();
			else
				PostAnswersProcessing(answersModel);
		}

		/// <summary>
		/// Обработка ответа от сервера после сохранения введенных вопросов
		/// </summary>
		/// <param name="answersModel"></param>
		protected void PostAnswersProcessing(PostAnswersModel answersModel)
		{
			// With no error map the existing error texts are left as they were.
			if(answersModel.QuestionsWithErrors == null)
				return;

			// Old errors are cleared first so that questions fixed since the last save lose their
			// message.
			Items.ForEach(x => x.QuestionElements.ForEach(y => y.ErrorText = null));
			foreach (var errorItem in answersModel.QuestionsWithErrors)
			{
				foreach (var question in Items)
				{
					// Matching is by question Id. A key that is not a QuestionModel compares as
					// null, and the cast assumes every element entity is a
					// QuestionnaireQuestionModel.
					var foundError = question.QuestionElements.FirstOrDefault(x => ((QuestionnaireQuestionModel)x.Entity).Id == (errorItem.Key as QuestionModel)?.Id);
					if (foundError != null)
					{
						foundError.ErrorText = errorItem.Value;
						// Each error is applied to the first section containing that Id, so a
						// duplicate Id elsewhere receives no message.
						break;
					}
				}
			}
			// Raised on Items as a whole so that bindings redraw the per-question error texts.
			RaisePropertyChanged(() => Items);
		}

		/// <summary>
		/// Данные успешно отправлены на сервер
		/// </summary>
		/// <returns></returns>
		protected virtual async Task SuccessAction()
		{
			await NavigationService.Close(this);
		}
	}
}
