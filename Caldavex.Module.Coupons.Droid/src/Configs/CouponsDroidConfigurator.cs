using Caldavex.Core.Modules.Configurators;
using Caldavex.Module.Coupons.Configs;

namespace Caldavex.Module.Coupons.Droid.Configs
{
    /// <summary>
    /// The coupons module's settings on Android: the module's own (CouponsConfig), under the same key.
    /// </summary>
    public class CouponsDroidConfigurator : BaseModuleConfigurator<CouponsConfig>
    {
        public CouponsDroidConfigurator(IConfiguratorSettings settings)
            : base(settings)
        {
        }

        protected override string Key => "Coupons";

        protected override ClientConfigType Type => ClientConfigType.Module;
    }
}
