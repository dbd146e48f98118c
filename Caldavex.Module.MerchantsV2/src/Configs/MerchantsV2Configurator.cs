/*
 * Binds MerchantsV2Config to the "MerchantsV2" key through the base configurator; Type is never
 * assigned, so it keeps its default.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.MerchantsV2.Configs
{
    public class MerchantsV2Configurator : BaseModuleConfigurator<MerchantsV2Config>
    {
        protected override string Key { get; } = "MerchantsV2";

        protected override ClientConfigType Type { get; }

        public MerchantsV2Configurator(IConfiguratorSettings settings) : base(settings) { }
    }
}
