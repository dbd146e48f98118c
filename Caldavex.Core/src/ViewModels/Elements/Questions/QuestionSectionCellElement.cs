/*
 * Groups question cells under a QuestionGroupModel and builds one QuestionCellElement per question
 * on demand.
 */
using System.Collections.Generic;
using System.Linq;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.ViewModels.Elements.Questions
{
    public class QuestionSectionCellElement : CellElement<QuestionGroupModel>
    {
        private List<QuestionCellElement> _questionElements;

        public QuestionSectionCellElement(QuestionGroupModel questionGroupModel)
        {
            this.Entity = questionGroupModel;
        }
        
        /// <summary>
        /// Wraps a single question in an unnamed group with Id 0, so a lone question can be shown
        /// like a section.
        /// </summary>
        public QuestionSectionCellElement(QuestionModel questionModel)
        {
            this.Entity = new QuestionGroupModel()
            {
                Questions = new List<QuestionModel> { questionModel },
                Name = "",
                Id = 0,
            };          
        }

        public override sealed QuestionGroupModel Entity { get; set; }

        public List<QuestionModel> Questions => Entity.Questions;

        public List<QuestionCellElement> QuestionElements
        {
            get
            {
                // Built once on the first read and cached, so questions added to Entity.Questions
                // later are not picked up; each element shares its model object with Questions.
                return _questionElements
                       ?? (_questionElements = Entity.Questions.Select(x => new QuestionCellElement(x) {  }).ToList());
            }
        }

        public string Name => Entity.Name;

        public int Id => Entity.Id.Value;
    }
}
