namespace Caldavex.Core.Enums
{
    /// <summary>
    /// Формат файла. 
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Rft
        /// </summary>
        Rtf,

        /// <summary>
        /// Word Документ
        /// </summary>
        Word,

        /// <summary>
        /// Pdf документ
        /// </summary>
        Pdf,

        /// <summary>
        /// Html документ
        /// </summary>
        Html,

        /// <summary>
        /// Текстовый документ
        /// </summary>
        Txt,

        /// <summary>
        /// Формат Yaml
        /// </summary>
        Yaml,

        /// <summary>
        /// Формат Xml
        /// </summary>
        Xml,

        /// <summary>
        /// Смысл - неопрделен. Должен быть задан стандартный тип соответственно полю в котором находиться
        /// </summary>
        Unknown,
        Markdown,
        NonMobileLargePdf,
        Document,
        PlainText,
        Text,
        URL
    }
}
