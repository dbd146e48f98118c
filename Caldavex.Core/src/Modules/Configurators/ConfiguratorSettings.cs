using System.Reflection;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;

namespace Caldavex.Core.Modules.Configurators
{
    // Where the configurators read their settings: the embedded "Configs/<Key>.yaml" files, parsed as YAML.
    public class ConfiguratorSettings : IConfiguratorSettings
    {
        public Assembly ClientCoreAssembly { get; set; }

        public Assembly ClientPlatformAssembly { get; set; }

        public string Folder { get; set; } = "Configs";

        public IConfiguratorParser Parser { get; set; } = new YamlConfiguratorParser();
    }
}
