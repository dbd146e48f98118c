/*
 * Copies the three answer fields into a new QuestionAnswerModel; a null source throws a
 * NullReferenceException.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Extensions
{
    public static class QuestionAnswerModelExtension
    {
        public static QuestionAnswerModel Clone(this QuestionAnswerModel orig) => new QuestionAnswerModel
        {
            FixedAnswerIds = orig.FixedAnswerIds,
            QuestionId = orig.QuestionId,
            Value = orig.Value
        };
    }
}
