/*
 * Ties the empty CouponsConfig to the shared module configurator base under the key "Coupons".
 * Type has no initializer, so it keeps its default value.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Coupons.Configs
{
    public class CouponsConfigurator : BaseModuleConfigurator<CouponsConfig>
    {
        protected override ClientConfigType Type { get; }

        /// <summary>
        /// nameof yields just the final identifier, so the key is the plain string "Coupons".
        /// </summary>
        protected override string Key { get; } = nameof(Coupons);

        public CouponsConfigurator(IConfiguratorSettings settings)
            : base(settings)
        {
        }
    }
}
