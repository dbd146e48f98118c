/*
 * A module loading registry. It registers platform plugins by type, finds the platform module for
 * a core module type and lists platform assemblies.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Caldavex.Core.Modules
{
    /// <summary>
    ///     Контракт реестра загрузок.
    /// </summary>
    public interface ILxLoaderModuleRegistry
    {
        /// <summary>
        /// Requires an IMvxPlugin type with a public parameterless constructor.
        /// </summary>
        void Register<TPlatformModule>()
            where TPlatformModule : MvvmCross.Plugin.IMvxPlugin, new();

        ILxPlatformModule<TModule> FindPlatformModule<TModule>() where TModule : ILxModule;

        IEnumerable<Assembly> GetPlatformAssemblies();
    }
}
