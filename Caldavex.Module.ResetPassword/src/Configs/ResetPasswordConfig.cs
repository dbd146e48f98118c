/*
 * An empty class implementing IModuleConfiguration; it has no members and is the configurator's
 * type argument.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ResetPassword.Configs
{
    public class ResetPasswordConfig : IModuleConfiguration
    {
    }
}
