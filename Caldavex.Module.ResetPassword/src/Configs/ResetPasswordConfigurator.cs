/*
 * Ties the empty ResetPasswordConfig to the settings key "ResetPassword" through
 * BaseModuleConfigurator, handing the injected settings to the base.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ResetPassword.Configs
{
    public class ResetPasswordConfigurator : BaseModuleConfigurator<ResetPasswordConfig>
    {
        protected override string Key { get; } = "ResetPassword";

        public ResetPasswordConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Type has no initializer or setter, so it always returns the default value of
        /// ClientConfigType.
        /// </summary>
        protected override ClientConfigType Type { get; }
    }
}
