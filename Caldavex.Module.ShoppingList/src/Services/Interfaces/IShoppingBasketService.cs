/*
 * Contracts for basket storage and product membership. The basket service adds Realm-backed basket
 * listing, saving, removal, lookup, loading and cache clearing. Mutating methods report success as
 * a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Module.ShoppingList.Models;
using Realms;

namespace Caldavex.Module.ShoppingList.Services.Interfaces
{
    public interface IShoppingBasketService : IShoppingProductsService
    {
        IList<ShoppingBasketModel> ShoppingBaskets { get; }

        /// <summary>
        /// Runs an optional adjustment on a Realm object inside a write transaction and returns
        /// whether it succeeded.
        /// </summary>
        bool ExecuteTransaction<T>(T @object, System.Action<T> tune = null) where T : RealmObject;

        bool SaveOrUpdateShoppingBasket(ShoppingBasketModel basket);

        bool RemoveShoppingBasket(ShoppingBasketModel basket);

        ShoppingBasketModel GetShoppingBasket(string idBasket);

        /// <summary>
        /// GetLastUpdatedBasket calls this before reading ShoppingBaskets.
        /// </summary>
        bool EnsureShoppingBasketsLoaded();

        void ClearCache();
    }

    public interface IShoppingProductsService
    {
        Task<bool> AddToList(string id, string title, float quantity);

        Task<bool> RemoveFromList(string id);

        bool RemoveProductFromBasket(string id, ShoppingBasketModel basket);

        bool ContainsProduct(string id);
    }
}
