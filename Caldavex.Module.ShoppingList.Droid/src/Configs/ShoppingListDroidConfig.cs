/*
 * Configuration type for the Android shopping list module; it adds no settings of its own.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.ShoppingList.Droid.Configs
{
    public class ShoppingListDroidConfig : IModuleConfiguration
    {

    }
}
