using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип переменной
    /// </summary>
    public enum PasswordRuleType
    {
        /// <summary>
        /// минимальная и максимальная длина
        /// </summary>
        [EnumMember(Value = "Length")]
        Length,
        /// <summary>
        /// содержит латинские буквы
        /// </summary>
        [EnumMember(Value = "LatinCharacters")]
        LatinCharacters,
        /// <summary>
        /// содержит большие буквы
        /// </summary>
        [EnumMember(Value = "CapitalLetters")]
        CapitalLetters,
        /// <summary>
        /// содержит цифры
        /// </summary>
        [EnumMember(Value = "Numbers")]
        Numbers,
        /// <summary>
        /// содержит спецсимволы
        /// </summary>
        [EnumMember(Value = "SpecialCharacters")]
        SpecialCharacters,
    }
}
