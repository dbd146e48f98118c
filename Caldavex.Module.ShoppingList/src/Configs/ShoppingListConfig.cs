/*
 * Settings object for the shopping list module. The details-view section starts as a new instance,
 * so reading its flags before any configuration is applied does not hit null.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ShoppingList.Configs
{
    public class ShoppingListConfig : IModuleConfiguration
    {
        public ShoppingBasketDetailsViewModelConfig ShoppingBasketDetailsViewModel { get; set; } = new ShoppingBasketDetailsViewModelConfig();
    }

    public class ShoppingBasketDetailsViewModelConfig
    {
        public bool? UseLastUpdatedBasket { get; set; }

        public string AutocompleteHintsFileID { get; set; }
    }
}
