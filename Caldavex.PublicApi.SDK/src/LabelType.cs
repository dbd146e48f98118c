using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип данных для размещения на пластике
    /// </summary>
    public enum LabelType
    {
        /// <summary>
        /// Печатный номер
        /// </summary>
        [EnumMember(Value = "Number")]
        Number,
        /// <summary>
        /// Штрихкод
        /// </summary>
        [EnumMember(Value = "BarCode")]
        BarCode,
        /// <summary>
        /// QR-код
        /// </summary>
        [EnumMember(Value = "QRCode")]
        QRCode,
        /// <summary>
        /// Чтение магнитной полосы по первой дорожке
        /// </summary>
        [EnumMember(Value = "Strip1")]
        Strip1,
        /// <summary>
        /// Чтение магнитной полосы по второй дорожке
        /// </summary>
        [EnumMember(Value = "Strip2")]
        Strip2,
        /// <summary>
        /// Чтение магнитной полосы по третьей дорожке
        /// </summary>
        [EnumMember(Value = "Strip3")]
        Strip3,
    }
}
