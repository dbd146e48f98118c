/*
 * Supplies the base module configurator with SignUpConfig, the key "SignUp" and the settings; Type
 * stays at its default value.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SignUp.Configs
{
    public class SignUpConfigurator : BaseModuleConfigurator<SignUpConfig>
    {
        protected override string Key { get; } = "SignUp";

        public SignUpConfigurator(IConfiguratorSettings settings) : base(settings) { }

        protected override ClientConfigType Type { get; }
    }
}
