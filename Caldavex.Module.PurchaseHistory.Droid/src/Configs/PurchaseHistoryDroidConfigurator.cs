/*
 * Ties the PurchaseHistoryDroidConfig settings type to the module key "PurchaseHistory" as a
 * module-configurable client config, with both values fixed once in the constructor.
 */
namespace Caldavex.Module.PurchaseHistory.Droid.Configs
{
    public class PurchaseHistoryDroidConfigurator : Core.Modules.Configurators.BaseModuleConfigurator<PurchaseHistoryDroidConfig>
    {
        public PurchaseHistoryDroidConfigurator(Core.Modules.Configurators.IConfiguratorSettings settings) : base(settings)
        {
            Key = "PurchaseHistory";
            Type = ClientConfigType.ModuleConfigurable;
        }

        protected override string Key { get; }
        protected override ClientConfigType Type { get; }
    }
}
