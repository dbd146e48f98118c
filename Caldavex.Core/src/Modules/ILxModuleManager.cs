using System;
using System.Collections.Generic;
using System.Reflection;

namespace Caldavex.Core.Modules
{
    /// <summary>
    ///     Контракт для менеджера модулей.
    /// </summary>
    public interface ILxModuleManager
    {
        /// <summary>
        /// The registry of platform modules that this manager uses.
        /// </summary>
        ILxLoaderModuleRegistry Registry { get; }

        /// <summary>
        /// Возвращает список используемых сборок модулей.
        /// </summary>
        IEnumerable<Assembly> GetModuleAssemblies();

        /// <summary>
        ///     Возвращает список используемых модулей.
        /// </summary>
        IEnumerable<Type> GetModuleTypes();

        /// <summary>
        ///     Загружает плагин, если ранее он не был загружен.
        /// </summary>
        void EnsurePluginLoaded<TType>() where TType : class, ILxModule, new();
    }
}
