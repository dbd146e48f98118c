/*
 * Ties SideMenuOrderConfig to the "SideMenuOrder" key and the Core config type through
 * BaseModuleConfigurator, which receives the injected settings.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Core.Configs
{
    public class SideMenuOrderConfigurator : BaseModuleConfigurator<SideMenuOrderConfig>
    {
        public SideMenuOrderConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        protected override string Key => "SideMenuOrder";

        protected override ClientConfigType Type => ClientConfigType.Core;
    }
}
