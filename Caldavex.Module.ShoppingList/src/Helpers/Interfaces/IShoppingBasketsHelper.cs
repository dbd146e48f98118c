/*
 * Contract for getting baskets: the most recently updated one, a new empty one, or copies of a
 * basket or a single item.
 */
using Caldavex.Module.ShoppingList.Models;

namespace Caldavex.Module.ShoppingList.Helpers.Interfaces
{
    public interface IShoppingBasketsHelper
    {
        ShoppingBasketModel GetLastUpdatedBasket();

        ShoppingBasketModel Copy(ShoppingBasketModel shoppingBasketModel);

        ShoppingBasketModel Empty();

        ShoppingItemModel Copy(ShoppingItemModel shoppingItemModel);
    }
}
