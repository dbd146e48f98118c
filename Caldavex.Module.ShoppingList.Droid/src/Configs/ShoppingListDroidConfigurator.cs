/*
 * Ties ShoppingListDroidConfig to the base configurator under the key "ShoppingList" as a
 * customer-type configuration.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ShoppingList.Droid.Configs
{
    public class ShoppingListDroidConfigurator : BaseModuleConfigurator<ShoppingListDroidConfig>
    {
        public ShoppingListDroidConfigurator( IConfiguratorSettings settings ) : base( settings )
        {
            this.Key = "ShoppingList";
            this.Type = ClientConfigType.Customer;
        }

        /// <summary>
        /// Getter-only auto-properties, so the constructor is the only place these values can be
        /// set.
        /// </summary>
        protected override string Key { get; }
        protected override ClientConfigType Type { get; }
    }
}
