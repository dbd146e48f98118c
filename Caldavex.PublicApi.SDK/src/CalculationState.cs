using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние вычисления покупки
    /// </summary>
    public enum CalculationState
    {
        /// <summary>
        /// К подсчету
        /// </summary>
        [EnumMember(Value = "ToCalculate")]
        ToCalculate,

        /// <summary>
        /// В процессе подсчета
        /// </summary>
        [EnumMember(Value = "InProcess")]
        InProcess,

        /// <summary>
        /// Подсчитана
        /// </summary>
        [EnumMember(Value = "Calculated")]
        Calculated,

        /// <summary>
        /// Подсчитана с ошибкой
        /// </summary>
        [EnumMember(Value = "Error")]
        Error,
    }
}
