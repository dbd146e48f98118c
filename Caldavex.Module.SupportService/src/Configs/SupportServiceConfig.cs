/*
 * Declares the support module's settings (a chat switch, a contact phone and a contact email) and
 * a configurator for them that supplies the key "SupportService" to its base class.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SupportService.Configs
{
    public class SupportServiceConfig : IModuleConfiguration
    {
        public bool EnableChat { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
    }

    public class SupportServiceConfigurator : BaseModuleConfigurator<SupportServiceConfig>
    {
        protected override string Key { get; } = "SupportService";

        public SupportServiceConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Never assigned, so it returns the enum's default value.
        /// </summary>
        protected override BaseModuleConfigurator<SupportServiceConfig>.ClientConfigType Type { get; }
    }
}
