/*
 * Settings object for the profile module, holding one flag, OverscreenButtonEnabled.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Profile.Droid.Configs
{
    public class ProfileDroidConfig : IModuleConfiguration
    {
        public bool OverscreenButtonEnabled { get; set; }
    }
}
