/*
 * Supplies the reset-password module's Android configuration, an empty config type and a
 * configurator that passes its settings to the base class and fixes the module's key and type.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ResetPassword.Droid.Configs
{
    public class ResetPasswordDroidConfig : IModuleConfiguration
    {
    }

    public class ResetPasswordDroidConfigurator : BaseModuleConfigurator<ResetPasswordDroidConfig>
    {
        public ResetPasswordDroidConfigurator(IConfiguratorSettings settings)
            : base(settings)
        {
            // Both values are set here because the overriding properties are get-only.
            Key = "ResetPassword";
            Type = ClientConfigType.Module;
        }

        protected override string Key { get; }

        protected override ClientConfigType Type { get; }
    }

}
