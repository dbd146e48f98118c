using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип вопроса
    /// </summary>
    public enum QuestionType
    {
        /// <summary>
        /// произвольная строка
        /// </summary>
        [EnumMember(Value = "String")] 
        String,
        /// <summary>
        /// список значений
        /// </summary>
        [EnumMember(Value = "Select")] 
        Select,
        /// <summary>
        /// дата
        /// </summary>
        [EnumMember(Value = "Date")] 
        Date,
        /// <summary>
        /// флаг
        /// </summary>
        [EnumMember(Value = "Check")] 
        Check,
        /// <summary>
        /// целое число
        /// </summary>
        [EnumMember(Value = "Int")] 
        Int,
        /// <summary>
        /// вещественное число
        /// </summary>
        [EnumMember(Value = "Double")] 
        Double,
    }
}
