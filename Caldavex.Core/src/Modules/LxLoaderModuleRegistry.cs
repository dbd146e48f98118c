using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Plugin;

namespace Caldavex.Core.Modules
{
    // Holds the platform modules; each is loaded by the module manager together with its module.
    public class LxLoaderModuleRegistry : ILxLoaderModuleRegistry
    {
        private readonly List<IMvxPlugin> _platformModules = new List<IMvxPlugin>();

        public void Register<TPlatformModule>() where TPlatformModule : IMvxPlugin, new()
        {
            if (!_platformModules.OfType<TPlatformModule>().Any())
            {
                _platformModules.Add(new TPlatformModule());
            }
        }

        public ILxPlatformModule<TModule> FindPlatformModule<TModule>() where TModule : ILxModule =>
            _platformModules.OfType<ILxPlatformModule<TModule>>().FirstOrDefault();

        public IEnumerable<Assembly> GetPlatformAssemblies() => _platformModules.Select(x => x.GetType().Assembly).Distinct().ToList();
    }
}
