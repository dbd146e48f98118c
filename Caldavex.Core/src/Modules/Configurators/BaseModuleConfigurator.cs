using Caldavex.Core.Providers;

namespace Caldavex.Core.Modules.Configurators
{
    // Reads a module's settings from the embedded file "Key.yaml" in the settings folder: from the cross-platform client assembly for Core settings, otherwise from the platform assembly (falling back to the cross-platform one). The file is read on first use.
    public abstract class BaseModuleConfigurator<T> where T : class, IModuleConfiguration
    {
        public enum ClientConfigType
        {
            Core,
            App,
            All,
            Module,
            ModuleConfigurable,
            ChatSupport,
            Customer,
            Other
        }

        private readonly IConfiguratorSettings _settings;
        private T _configuration;

        protected BaseModuleConfigurator(IConfiguratorSettings settings)
        {
            _settings = settings;
        }

        protected abstract string Key { get; }

        protected abstract ClientConfigType Type { get; }

        public T Configuration => _configuration ??= Load();

        private T Load()
        {
            var assembly = Type == ClientConfigType.Core
                ? _settings.ClientCoreAssembly
                : _settings.ClientPlatformAssembly ?? _settings.ClientCoreAssembly;
            var content = new EmbeddedContentProvider().GetContent(assembly, _settings.Folder, Key + ".yaml");
            return _settings.Parser.Get<T>(content);
        }
    }
}
