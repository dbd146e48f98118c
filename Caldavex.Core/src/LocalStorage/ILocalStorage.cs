namespace Caldavex.Core.LocalStorage
{
    /// <summary>
    /// Кроссплатформенный сервис для работы со внутренней памятью устройства
    /// </summary>
    public interface ILocalStorage
    {
        /// <summary>
        /// Записывает данные
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="value">Значение</param>
        /// <returns>Статус записи</returns>
        bool AddOrUpdateValue(string key, string value);

        /// <summary>
        /// Получает данные
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="defaultValue">Значение по умолчанию</param>
        /// <returns>Значение</returns>
        string GetValueOrDefault(string key, string defaultValue);

        /// <summary>
        /// Записывает данные
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="value">Значение</param>
        /// <returns>Статус записи</returns>
        bool AddOrUpdateValue(string key, bool value);

        /// <summary>
        /// Получает данные
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="defaultValue">Значение по умолчанию</param>
        /// <returns>Значение</returns>
        bool GetValueOrDefault(string key, bool defaultValue);

        /// <summary>
        /// Удаляет пару ключ-значение
        /// </summary>
        /// <param name="key">Ключ</param>
        void Remove(string key);
    }
}
