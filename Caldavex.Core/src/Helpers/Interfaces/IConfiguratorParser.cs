namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
    /// Парсин с string в  авторский тип
    /// </summary>
    public interface IConfiguratorParser
    {
        /// <summary>
        /// Метод получения авторского типа.
        /// </summary>
        /// <typeparam name="T">Авторский тип.</typeparam>
        /// <param name="content">Строка по котороый будет произведен разбор.</param>
        /// <returns>Авторский тип</returns>
        T Get<T>(string content);
    }
}
