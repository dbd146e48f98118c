/*
 * Ties SplashScreenConfig to the "SplashScreen" key through BaseModuleConfigurator and passes the
 * injected settings to the base constructor.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Core.Configs
{
    public class SplashScreenConfigurator : BaseModuleConfigurator<SplashScreenConfig>
    {
        protected override string Key { get; } = "SplashScreen";

        public SplashScreenConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        protected override ClientConfigType Type { get; }
    }
}
