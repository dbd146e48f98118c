/*
 * Declares the Offers module's Android configuration: an empty configuration class and a
 * configurator that supplies the key "Offers" and the Module config type to
 * BaseModuleConfigurator.
 */
using Caldavex.Core.Modules.Configurators;
using System;

namespace Caldavex.Module.Offers.Droid.Configs
{
    public class OffersDroidConfig : IModuleConfiguration
    {
        public OffersDroidConfig()
        {
        }
    }

    public class OffersDroidConfigurator : BaseModuleConfigurator<OffersDroidConfig>
    {
        #region Properties

        protected override string Key => "Offers";

        protected override ClientConfigType Type => ClientConfigType.Module;

        #endregion

        public OffersDroidConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }
    }
}
