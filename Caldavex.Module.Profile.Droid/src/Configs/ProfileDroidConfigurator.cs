/*
 * Registers ProfileDroidConfig with the base configurator under the key "Profile" and client type
 * All. The base class decides how that key and type are used.
 */
using Caldavex.Core.Modules.Configurators;
namespace Caldavex.Module.Profile.Droid.Configs
{
    public class ProfileDroidConfigurator : BaseModuleConfigurator<ProfileDroidConfig>
    {
        public ProfileDroidConfigurator(IConfiguratorSettings settings) : base(settings)
        {
            Key = "Profile";
            Type = ClientConfigType.All;
        }
        protected override string Key { get; }
        protected override ClientConfigType Type { get; }
    }
}
