using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип переменной
    /// </summary>
    public enum QuestionModelType
    {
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
        /// <summary>
        /// Булева переменная
        /// </summary>
        [EnumMember(Value = "Boolean")] 
        Boolean,
        /// <summary>
        /// строка
        /// </summary>
        [EnumMember(Value = "String")] 
        String,
        /// <summary>
        /// дата и время
        /// </summary>
        [EnumMember(Value = "Date")] 
        Date,
        /// <summary>
        /// строковое значение из нескольких предустановленных (список)
        /// </summary>
        [EnumMember(Value = "Select")] 
        Select,
        [EnumMember(Value = "Checkbox")]
        Checkbox,
        [EnumMember(Value = "Dictionary")]
        Dictionary,
        [EnumMember(Value = "Numeric")]
        Numeric,
    }
}
