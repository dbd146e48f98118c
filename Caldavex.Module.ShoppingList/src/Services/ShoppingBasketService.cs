/*
 * Keeps an in-memory list of the current user's shopping baskets, loaded from the repository, and
 * adds, saves and removes baskets and their items through Realm. Once EnsureShoppingBasketsLoaded
 * has filled the list, reads are served from it, and every successful ExecuteTransaction reloads
 * it so item changes show up in ShoppingBaskets. Item ids stored in a basket carry the basket id
 * as a prefix, and lookups build the same form with GetProductId before comparing. When several
 * baskets could take a change, AddToList and RemoveFromList ask the user through an action sheet
 * and await the choice.
 */
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Repository.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Module.ShoppingList.Helpers.Interfaces;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.Module.ShoppingList.Models.WeightTypes;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using MvvmCross;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Caldavex.Module.ShoppingList.Services
{
    public class ShoppingBasketService : IShoppingBasketService, IShoppingProductsService
    {
        private const string ShoppingBasketKey = "ShoppingBasketKey";
        private readonly IRepository repository;

        /// <summary>
        /// Backing field of the cache; it is null after ClearCache until ShoppingBaskets is next
        /// read, when the getter puts an empty list in its place.
        /// </summary>
        private IList<ShoppingBasketModel> shoppingBaskets;

        protected IShoppingBasketsHelper ShoppingBasketHelper { get; }
        protected IUserDialogs UserDialogs { get; }

        public ShoppingBasketService(IRepository repository,
            IShoppingBasketsHelper shoppingBasketsHelper,
            IUserDialogs userDialogs)
        {
            this.repository = repository;
            ShoppingBasketHelper = shoppingBasketsHelper;
            UserDialogs = userDialogs;
        }

        /// <summary>
        /// True only when the last load found at least one basket for the current user;
        /// GetShoppingBasket uses it to choose between the cache and the repository.
        /// </summary>
        internal bool IsEnsureShoppingBaskets { get; private set; }

        public IList<ShoppingBasketModel> ShoppingBaskets
        {
            get => shoppingBaskets ??= new List<ShoppingBasketModel>();
            private set => shoppingBaskets = value;
        }

        /// <summary>
        /// Loads every stored basket and keeps those owned by the signed-in user, or those with no
        /// owner when nobody is signed in. It then replaces the cache with them and returns true
        /// only if at least one basket survives the filter.
        /// </summary>
        public bool EnsureShoppingBasketsLoaded()
        {
            IEnumerable<ShoppingBasketModel> shoppingBaskets = repository.All<ShoppingBasketModel>();

            IsEnsureShoppingBaskets = shoppingBaskets != null
                && shoppingBaskets.Count() > 0;

            var userId = GetIdUser();

            if (!string.IsNullOrEmpty(userId))
            {
                shoppingBaskets = shoppingBaskets
                    .Where(x => x.IdUser == userId);
            }
            else
            {
                shoppingBaskets = shoppingBaskets
                    .Where(x => string.IsNullOrEmpty(x.IdUser));
            }

            ShoppingBaskets = shoppingBaskets?.ToList();

            IsEnsureShoppingBaskets = ShoppingBaskets != null
                && ShoppingBaskets.Any();

            return IsEnsureShoppingBaskets;
        }

        public bool SaveOrUpdateShoppingBasket(ShoppingBasketModel basketModel)
        {
            var basketId = basketModel.IdBasket;
            bool result = false;

            try
            {
                // Remembers the basket's position so the saved object goes back to the same spot.
                // With cache [a, b, c], saving b gives index 1: b is removed and the new object is
                // inserted at 1, while an unknown basket is appended.
                int index = -1;

                if (ContainsShoppingBasketFromCache(basketId))
                {
                    var itemForRemove = ShoppingBaskets.First(x => x.IdBasket == basketId);
                    index = ShoppingBaskets.IndexOf(itemForRemove);
                    ShoppingBaskets.Remove(itemForRemove);
                }

                // A basket already managed by a Realm is upserted in its own Realm and gets a
                // fresh Updated stamp in a second write; an unmanaged one goes to the repository.
                if (basketModel.Realm != null)
                {
                    basketModel.Realm.Write(() => basketModel.Realm.Add(basketModel, update: true));
                    basketModel.Realm.Write(() => basketModel.Updated = DateTimeOffset.Now);
                }
                else
                {
                    repository.Add(basketModel);
                }

                if (index == -1)
                {
                    ShoppingBaskets.Add(basketModel);
                }
                else
                {
                    ShoppingBaskets.Insert(index, basketModel);
                }

                result = true;
            }
            catch (Exception e)
            {
                // Any failure is reported and the method returns false.
                App.SendException(e);
            }

            return result;
        }

        /// <summary>
        /// Drops the basket from the cache first, then returns the repository's result for deleting
        /// it.
        /// </summary>
        public bool RemoveShoppingBasket(ShoppingBasketModel basket)
        {
            if (ContainsShoppingBasketFromCache(basket.IdBasket))
            {
                ShoppingBaskets.RemoveWhere(x => x.IdBasket == basket.IdBasket);
            }

            return repository.Remove(basket);
        }

        /// <summary>
        /// Once a load has succeeded, only the cache is searched, so an id missing from it gives
        /// null; otherwise the repository is asked by primary key.
        /// </summary>
        public ShoppingBasketModel GetShoppingBasket(string idBasket)
        {
            if (IsEnsureShoppingBaskets)
            {
                return ShoppingBaskets.FirstOrDefault(x => x.IdBasket == idBasket);
            }

            return repository.Find<ShoppingBasketModel>(idBasket.ToString());
        }

        /// <summary>
        /// Resets the loaded flag and empties the cache; until EnsureShoppingBasketsLoaded runs
        /// again, ShoppingBaskets reads as a new empty list.
        /// </summary>
        public void ClearCache()
        {
            IsEnsureShoppingBaskets = false;
            ShoppingBaskets?.Clear();
            ShoppingBaskets = null;
        }

        /// <summary>
        /// Runs tune on the object inside a write transaction of the object's own Realm, commits,
        /// then reloads the cache so it reflects the change. An unmanaged object has no Realm, so
        /// the call fails. Any exception, from tune or the commit, is reported and gives false.
        /// </summary>
        public bool ExecuteTransaction<T>(T @object, Action<T> tune = null)
             where T : RealmObject
        {
            try
            {
                using (var transaction = @object.Realm.BeginWrite())
                {
                    tune?.Invoke(@object);
                    transaction.Commit();
                }

                IsEnsureShoppingBaskets = false;
                EnsureShoppingBasketsLoaded();
                return true;
            }
            catch (Exception e)
            {
                App.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Builds a new item counted by pieces and adds it to the only basket, to a basket the user
        /// picks when there are several, or to a newly created basket when the user has none.
        /// Completes with true only if the item was stored.
        /// </summary>
        public async Task<bool> AddToList(string id, string title, float quantity)
        {
            var result = false;

            var product = new ShoppingItemModel
            {
                Id = id,
                Title = title,
                Count = quantity,
                WeightType = new CountShoppingWeight().ToWeightString(),
                Created = DateTimeOffset.Now
            };

            if (EnsureShoppingBasketsLoaded())
            {
                if (ShoppingBaskets.Count == 1)
                {
                    var basket = ShoppingBaskets.Single();
                    result = AddProductToBasket(product, basket);
                }
                else
                {
                    // The action sheet reports the choice through callbacks, so this source turns
                    // an option or a Cancel tap into the awaited result.
                    var tcs = new TaskCompletionSource<bool>();

                    // Only baskets that don't yet hold the product, compared by its
                    // basket-prefixed id, are offered.
                    UserDialogs.ActionSheet(new ActionSheetConfig
                    {
                        Title = Localize.GetText("ShoppingBasketsViewModel.Alerts.ChoosingList.Title"),
                        Options = ShoppingBaskets
                        .Where(basket => !basket.ShoppingItems.Any(item => item.Id == GetProductId(id, basket)))
                        .Select(basket => new ActionSheetOption(basket.Name, () =>
                        {
                            var addResult = AddProductToBasket(product, basket);
                            tcs.SetResult(addResult);
                        })).ToList(),
                        Cancel = new ActionSheetOption(ActionSheetConfig.DefaultCancelText, () => tcs.SetResult(false))
                    });

                    result = await tcs.Task;
                }
            }
            else
            {
                // With no basket for this user, the helper creates an empty one, the item gets the
                // basket-prefixed id, and the basket is saved with the item already inside.
                var userBasket = ShoppingBasketHelper.Empty();
                product.Id = GetProductId(product, userBasket);
                userBasket.ShoppingItems.Add(product);

                result = SaveOrUpdateShoppingBasket(userBasket);

                if (result)
                {
                    AddingSucceededToast();
                }
            }

            return result;
        }

        /// <summary>
        /// Removes the product from the only basket, or from one the user picks among the baskets
        /// that hold it; with no baskets or on Cancel the result is false.
        /// </summary>
        public async Task<bool> RemoveFromList(string id)
        {
            var isSucceeded = false;

            if (EnsureShoppingBasketsLoaded())
            {
                if (ShoppingBaskets.Count == 1)
                {
                    var basket = ShoppingBaskets.Single();
                    isSucceeded = RemoveProductFromBasket(id, basket);
                }
                else
                {
                    var tcs = new TaskCompletionSource<bool>();

                    UserDialogs.ActionSheet(new ActionSheetConfig
                    {
                        Title = Localize.GetText("ShoppingBasketsViewModel.Alerts.RemovingFromList.Title"),
                        Options = ShoppingBaskets
                        .Where(basket => basket.ShoppingItems.Any(item => item.Id == GetProductId(id, basket)))
                        .Select(basket => new ActionSheetOption(basket.Name,
                        () =>
                        {
                            bool removeResult = RemoveProductFromBasket(id, basket);
                            tcs.SetResult(removeResult);
                        }))
                        .ToList(),
                        Cancel = new ActionSheetOption(ActionSheetConfig.DefaultCancelText, () => tcs.SetResult(false))
                    });

                    isSucceeded = await tcs.Task;
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// True only when every loaded basket holds the product; with no baskets for the user it is
        /// false.
        /// </summary>
        public bool ContainsProduct(string id)
        {
            bool result = false;

            if (EnsureShoppingBasketsLoaded())
            {
                result = ShoppingBaskets
                .All(basket => basket.ShoppingItems.Any(item => item.Id == GetProductId(id, basket)));
            }

            return result;
        }

        /// <summary>
        /// Deletes the item from the basket's list in a transaction, then removes the item object
        /// itself from the repository by its id. The result is false if the item isn't found or
        /// either step fails.
        /// </summary>
        public bool RemoveProductFromBasket(string id, ShoppingBasketModel basket)
        {
            var isSucceeded = false;
            // Matches the full stored Id: a product typed into the basket keeps its own Id, one
            // added from an offer has the form "<IdBasket>_<id>", e.g. "b1_42" for "42".
            var item = basket.ShoppingItems.FirstOrDefault(x => x.Id == id || x.Id == GetProductId(id, basket));

            if (item != null)
            {
                isSucceeded = ExecuteTransaction(basket, realmObject =>
                {
                    realmObject.ShoppingItems.Remove(item);
                });

                if (isSucceeded)
                {
                    isSucceeded = repository.Remove<ShoppingItemModel>(item.Id);
                }
            }

            return isSucceeded;
        }

        protected void AddingSucceededToast()
        {
            UserDialogs.Toast(Localize.GetText("ShoppingBasketsViewModel.Alerts.AddingSucceeded"));
        }

        /// <summary>
        /// Gives the product its basket-prefixed id (basket "b1" and product "42" give "b1_42") and
        /// inserts it at the top unless an item with that id is already there. A toast shows on
        /// success and an alert on a failed write or a duplicate; only success returns true.
        /// </summary>
        protected bool AddProductToBasket(ShoppingItemModel product, ShoppingBasketModel basket)
        {
            var result = false;
            product.Id = GetProductId(product, basket);

            if (!basket.ShoppingItems.Any(x => x.Id == product.Id))
            {
                result = ExecuteTransaction(basket, realmObject =>
                {
                    realmObject.ShoppingItems.Insert(0, product);
                });

                if (result)
                {
                    AddingSucceededToast();
                }
                else
                {
                    UserDialogs.Alert(Localize.GetText("ShoppingBasketsViewModel.Alerts.AddingError"), Localize.GetText("ShoppingBasketsViewModel.Alerts.Title"));
                }
            }
            else
            {
                UserDialogs.Alert(Localize.GetText("ShoppingBasketsViewModel.Alerts.ExistsProduct"), Localize.GetText("ShoppingBasketsViewModel.Alerts.Title"));
            }

            return result;
        }

        /// <summary>
        /// Returns the signed-in user's id from the IoC container. It gives an empty string when no
        /// user context is registered or the user isn't authenticated, which makes loading pick
        /// baskets with no owner.
        /// </summary>
        internal static string GetIdUser()
        {
            if (Mvx.IoCProvider.TryResolve<ICurrentUserContext>(out var userContext)
                && userContext.CurrentUser != null
                && userContext.CurrentUser.IsAuth)
            {
                return userContext.CurrentUser.IdUser;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks only the in-memory list, not the repository.
        /// </summary>
        protected bool ContainsShoppingBasketFromCache(string idBasket)
            => ShoppingBaskets.Any(x => x.IdBasket == idBasket);

        /// <summary>
        /// Always prefixes, so the product's Id must still be the bare id when this is called.
        /// </summary>
        private static string GetProductId(ShoppingItemModel product, ShoppingBasketModel basket)
             => basket.IdBasket + "_" + product.Id;

        /// <summary>
        /// Leaves an id that already starts with the basket id unchanged and prefixes any other, so
        /// for basket "b1" both "b1_42" and "42" give "b1_42".
        /// </summary>
        private static string GetProductId(string productId, ShoppingBasketModel basket)
        {
            if (productId.StartsWith(basket.IdBasket, StringComparison.CurrentCulture))
            {
                return productId;
            }

            return basket.IdBasket + "_" + productId;
        }
    }
}
