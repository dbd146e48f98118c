/*
 * Configures OffersConfig through BaseModuleConfigurator under the key "Offers"; Type has no
 * setter or initializer, so it keeps its enum default.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Offers.Configs
{
    public class OffersConfigurator : BaseModuleConfigurator<OffersConfig>
    {
        protected override string Key => "Offers";

        protected override ClientConfigType Type { get; }

        public OffersConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }
    }
}
