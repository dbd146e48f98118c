/*
 * Registers the Android side of the merchants module with the shared configurator base, under the
 * "Merchants" key and the module client config type, using a configuration class with no members.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Merchants.Droid.Configs
{
	public class MerchantsDroidConfig : IModuleConfiguration
	{
	}

	public class MerchantsDroidConfigurator : BaseModuleConfigurator<MerchantsDroidConfig>
	{
		public MerchantsDroidConfigurator(IConfiguratorSettings settings)
			: base(settings)
		{
			Type = BaseModuleConfigurator<MerchantsDroidConfig>.ClientConfigType.Module;
		}

		protected override string Key => "Merchants";

		protected override BaseModuleConfigurator<MerchantsDroidConfig>.ClientConfigType Type { get; }
	}
}
