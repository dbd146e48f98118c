/*
 * Binds MerchantsConfig to the "Merchants" configuration key through the base configurator. Type
 * has no initializer, so it keeps the enum's default value.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Merchants.Configs
{
    public class MerchantsConfigurator : BaseModuleConfigurator<MerchantsConfig>
    {
        public MerchantsConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }
        
        protected override string Key { get; } = "Merchants";

        protected override ClientConfigType Type { get; }
    }
}
