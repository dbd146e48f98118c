/*
 * Presents a question's answer as a date, parsed from and written back to the answer text in one
 * fixed pattern ending in a literal Z, and shows it as day, full month name and year. The birthday
 * question gets the current time as its upper bound.
 */
using System;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.ViewModels.Elements.Questions
{
    public class DateQuestionCellElement : QuestionCellElement
    {
        /// <summary>
        /// Reuses the template's QuestionModel instance, so answers written here land in that same
        /// model.
        /// </summary>
        public DateQuestionCellElement(QuestionCellElement templateNode)
            : base(templateNode.Entity)
        {
        }

        public override string Text
        {
            // Only the getter is overridden, so assigning Text still runs the base setter. An
            // empty or unparsable answer shows as an empty string.
            get { return SelectDateTime?.ToString("dd MMMM yyyy") ?? ""; }
        }

        public DateTime? MinSelectDate { get; set; }

        public DateTime? MaxSelectDate
        {
            get
            {
                //макс дата для ДР - тек время
                if (Entity.LogicalName == "BirthDay")
                {
                    return DateTime.Now;
                }
                return null;
            }
        }

        public DateTime? SelectDateTime
        {
            get
            {
                // The null provider means the current culture; any other layout gives null. The
                // parsed value is then marked Utc.
                if (DateTime.TryParseExact(Entity.Answer.Value, "yyyy-MM-dd'T'HH:mm:ss'Z'", null,
                    System.Globalization.DateTimeStyles.None, out var result))
                {
                    return DateTime.SpecifyKind(result, DateTimeKind.Utc);
                }
                return null;
            }
            set
            {
                // A null value is ignored and leaves the stored answer unchanged.
                if (value == null)
                {
                    return;
                }

                var date = value.Value.ToLocalTime();
                Entity.Answer.Value = date.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
                RaisePropertyChanged(() => Entity);
            }
        }
    }
}
