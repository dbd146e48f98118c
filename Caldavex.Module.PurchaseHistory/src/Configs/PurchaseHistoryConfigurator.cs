/*
 * Serves PurchaseHistoryConfig under the key "PurchaseHistory"; cell elements resolve this
 * configurator from the IoC container and read its Configuration.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.PurchaseHistory.Configs
{
    public class PurchaseHistoryConfigurator : BaseModuleConfigurator<PurchaseHistoryConfig>
    {
        protected override string Key { get; } = "PurchaseHistory";

        public PurchaseHistoryConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        protected override ClientConfigType Type { get; }
    }
}
