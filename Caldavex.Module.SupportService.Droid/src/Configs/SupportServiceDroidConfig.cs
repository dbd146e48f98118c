/*
 * Registers the support module's Android configuration under the key "SupportService" with the
 * chat-support config type; the configuration class itself holds no settings.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SupportService.Droid.Configs
{
    public class SupportServiceDroidConfig : IModuleConfiguration
    {
    }

    public class SupportServiceDroidConfigurator : BaseModuleConfigurator<SupportServiceDroidConfig>
    {
        public SupportServiceDroidConfigurator(IConfiguratorSettings settings) : base(settings)
        {
            // Key and Type are get-only, so they can be set only here.
            Key = "SupportService";
            Type = ClientConfigType.ChatSupport;
        }

        protected override string Key { get; }

        protected override ClientConfigType Type { get; }
    }
}
