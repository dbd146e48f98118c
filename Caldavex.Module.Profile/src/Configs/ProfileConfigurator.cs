/*
 * Binds ProfileConfig to the "Profile" key through the shared base module configurator.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Profile.Configs
{
	public class ProfileConfigurator : BaseModuleConfigurator<ProfileConfig>
	{
		protected override string Key { get; } = "Profile";

		public ProfileConfigurator(IConfiguratorSettings settings) : base(settings)
		{
		}

		/// <summary>
		/// There is no initializer or setter, so this reads as ClientConfigType's default value.
		/// </summary>
		protected override ClientConfigType Type { get; }
	}
}
