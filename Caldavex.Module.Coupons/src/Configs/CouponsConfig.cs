/*
 * Empty settings type that the coupons configurator is parameterized with.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Coupons.Configs
{
    public class CouponsConfig : IModuleConfiguration
    {
    }
}
