using System.Reflection;
using Caldavex.Core.Helpers.Interfaces;

namespace Caldavex.Core.Modules.Configurators
{
    /// <summary>
    /// Настройки конфигурации модуля.
    /// </summary>
    public interface IConfiguratorSettings
    {
        /// <summary>
        /// Кросс-платформенная сборка (ссылка).
        /// </summary>
        Assembly ClientCoreAssembly { get; set; }

        /// <summary>
        /// Сборка под конкретную платформу (ссылка).
        /// </summary>
        Assembly ClientPlatformAssembly { get; set; }

        /// <summary>
        /// Папка, которая содержит в себе конфигурацию
        /// </summary>
        string Folder { get; set; }

        /// <summary>
        /// Парсер строка в авторский тип.
        /// </summary>
        IConfiguratorParser Parser  { get; set; }
    }
}
