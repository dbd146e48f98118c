using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип сущности анкеты
    /// </summary>
    public enum QuestionnaireItemModelType
    {
        /// <summary>
        /// Вопрос
        /// </summary>
        [EnumMember(Value = "Question")] 
        Question,
        /// <summary>
        /// Группа вопросов
        /// </summary>
        [EnumMember(Value = "QuestionGroup")]
        QuestionGroup,
        /// <summary>
        /// Вопрос с фиксированным ответом
        /// </summary>
        [EnumMember(Value = "QuestionFixedAnswer")]
        QuestionFixedAnswer,
        /// <summary>
        /// Множественная группа вопросов
        /// </summary>
        [EnumMember(Value = "QuestionMultipleGroup")]
        QuestionMultipleGroup,
        /// <summary>
        /// Ответы
        /// </summary>
        [EnumMember(Value = "Answers")]
        Answers,
    }
}
