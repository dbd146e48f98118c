/*
 * Binds ShoppingListConfig to the "ShoppingList" key through the base configurator.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ShoppingList.Configs
{
    public class ShoppingListConfigurator : BaseModuleConfigurator<ShoppingListConfig>
    {
        protected override string Key { get; } = "ShoppingList";

        public ShoppingListConfigurator(IConfiguratorSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Never assigned, so it keeps its type's default value.
        /// </summary>
        protected override ClientConfigType Type { get; }
    }
}
