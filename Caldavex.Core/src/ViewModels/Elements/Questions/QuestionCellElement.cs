/*
 * Wraps one QuestionModel as an editable cell. Text and Value both read and write the model's
 * Answer.Value, DetailText reads and writes its Name, and each of these setters raises a change
 * for Entity rather than for itself. It also exposes the required and read-only flags, the fixed
 * answers, the question type and a validation message.
 */
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;

namespace Caldavex.Core.ViewModels.Elements.Questions
{
    public class QuestionCellElement
        : CellElement<QuestionModel>
    {
        private string _errorText;

        public QuestionCellElement(QuestionModel templateNode)
        {
            Entity = templateNode;
        }

        /// <summary>
        /// A plain auto-property, so assigning Entity raises no change notification by itself; the
        /// setters below raise it explicitly.
        /// </summary>
        public override sealed QuestionModel Entity { get; set; }

        /// <summary>
        /// A missing flag counts as false, here and in ReadOnly.
        /// </summary>
        public virtual bool Required => Entity.IsRequired.GetValueOrDefault();

        public virtual bool ReadOnly => Entity.IsReadOnly.GetValueOrDefault();

        public override string Text
        {
            get { return Entity.Answer.Value; }
            set
            {
                Entity.Answer.Value = value;
                RaisePropertyChanged(() => Entity);
            }
        }

        /// <summary>
        /// A required, editable question gets a trailing star, so "Email" becomes "Email *"; a
        /// read-only question never does.
        /// </summary>
        public string Name => (Required && !ReadOnly) ? $"{Entity.Name} *" : Entity.Name;
        public QuestionAnswerModel Answer => Entity.Answer;
        public List<QuestionFixedAnswerModel> FixedAnswers => Entity.FixedAnswers;
        public QuestionModelType QuestionType => Entity.QuestionType.Value;
        public bool IsMultiSelect => Entity.IsMultiSelect.Value;

        /// <summary>
        /// Детали вопроса
        /// </summary>
        public override string DetailText { get => Entity.Name; set { Entity.Name = value; RaisePropertyChanged(() => Entity); } }

        public virtual string Value
        {
            get { return Entity.Answer.Value; }
            set
            {
                Entity.Answer.Value = value;
                RaisePropertyChanged(() => Entity);
            }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set { _errorText = value; RaisePropertyChanged(() => ErrorText); }
        }
        
        public bool Contains(QuestionModel node)
        {
            return Entity == node;
        }
    }
}
