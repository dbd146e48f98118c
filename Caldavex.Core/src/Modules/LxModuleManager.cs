using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Caldavex.Core.Modules
{
    // Loads each module once, then the platform module registered for it, and remembers the loaded modules in loading order.
    public class LxModuleManager : ILxModuleManager
    {
        private readonly List<ILxModule> _modules = new List<ILxModule>();

        public LxModuleManager(ILxLoaderModuleRegistry registry)
        {
            Registry = registry;
        }

        public ILxLoaderModuleRegistry Registry { get; }

        public IEnumerable<Assembly> GetModuleAssemblies() => GetModuleTypes().Select(x => x.Assembly).Distinct().ToList();

        public IEnumerable<Type> GetModuleTypes() => _modules.Select(x => x.GetType()).ToList();

        public void EnsurePluginLoaded<TType>() where TType : class, ILxModule, new()
        {
            if (_modules.Any(x => x.GetType() == typeof(TType)))
            {
                return;
            }

            var module = new TType();
            module.Load();
            _modules.Add(module);

            var platformModule = Registry.FindPlatformModule<TType>();
            if (platformModule != null)
            {
                platformModule.Load();
                platformModule.InitializeModule(module);
            }
        }
    }
}
