/*
 * Binds the SignIn module's configurator to SignInConfig under the "SignIn" key, passing its
 * settings straight to the base configurator.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SignIn.Configs
{
    public class SignInConfigurator : BaseModuleConfigurator<SignInConfig>
    {
        public SignInConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        protected override string Key { get; } = "SignIn";
        protected override ClientConfigType Type { get; }

    }
}
