using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Localization;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Контракт провайдера для получения локализированных данных.
    /// </summary>
    public interface ILocalizationProvider : IMvxTextProvider
    {
        /// <summary>
        /// Инициализирует провайдер локализации.
        /// </summary>
        /// <param name="hostAssemblies">List of all assemblies where search for localizations will be performed.</param>
        void Initialize(IList<Assembly> hostAssemblies);

        /// <summary>
        /// Получает локализированный текст.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="args">Arguments.</param>
        /// <returns>Результат.</returns>
        string GetString(string key, params object[] args);

        /// <summary>
        /// Получает локализированный текст.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <returns>Результат.</returns>
        string GetString(string key);

        /// <summary>
        /// Изменить локализацию системы.
        /// </summary>
        /// <param name="cultureInfo">Культура локализации.</param>
		/// <returns>Задача на смену языка системы.</returns>
        Task ChangeCulture(CultureInfo cultureInfo);

        /// <summary>
        /// Получает все доступные локализации.
        /// </summary>
        /// <returns>Стрим культур.</returns>
        IEnumerable<CultureInfo> GetAvailableCultures();

        /// <summary>
        /// Culture info.
        /// </summary>
        CultureInfo CurrentCultureInfo { get; }
    }
}
