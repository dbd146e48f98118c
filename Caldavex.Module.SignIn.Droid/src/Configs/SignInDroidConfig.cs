/*
 * Supplies the SignIn module's app-level client configuration, keyed "SignIn", to the shared base
 * configurator with an empty config type.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SignIn.Droid.Configs
{
    public class SignInDroidConfig : IModuleConfiguration
	{
	}

	public class SignInDroidConfigurator : BaseModuleConfigurator<SignInDroidConfig>
	{
		public SignInDroidConfigurator(IConfiguratorSettings settings) : base(settings) { }

		protected override string Key => "SignIn";

		protected override ClientConfigType Type => ClientConfigType.App;
	}
}
