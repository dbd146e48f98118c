/*
 * An empty configuration type for the SignIn module, with no settings of its own.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SignIn.Configs
{
    public class SignInConfig : IModuleConfiguration
    {
    }
}
