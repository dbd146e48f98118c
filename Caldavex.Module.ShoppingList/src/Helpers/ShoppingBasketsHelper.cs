/*
 * Builds basket and item instances for the shopping list. It can pick the latest basket from the
 * basket service, create a blank basket, or clone baskets and items. Every created object gets a
 * new GUID and current timestamps. The objects are only built here and never saved.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Caldavex.Core.Extensions;
using Caldavex.Module.ShoppingList.Helpers.Interfaces;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.Module.ShoppingList.Services;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using MvvmCross;

namespace Caldavex.Module.ShoppingList.Helpers
{
    public class ShoppingBasketsHelper : IShoppingBasketsHelper
    {
        /// <summary>
        /// Resolved lazily from the MvvmCross container on the first GetLastUpdatedBasket call. The
        /// other methods do not use it.
        /// </summary>
        private IShoppingBasketService shoppingBasketService;

        public ShoppingBasketModel GetLastUpdatedBasket()
        {
            if (shoppingBasketService == null)
            {
                shoppingBasketService = Mvx.IoCProvider.Resolve<IShoppingBasketService>();
            }
            // Makes sure the baskets are loaded before the list is read.
            shoppingBasketService.EnsureShoppingBasketsLoaded();
            // Sorting ascending by Updated and taking the last element gives the newest basket.
            // The result is null when the list is null or empty.
            return shoppingBasketService.ShoppingBaskets?.OrderBy(x => x.Updated)?.LastOrDefault();
        }

        /// <summary>
        /// Clones name, deletion flag and owner under a new id, with Created and Updated reset to
        /// now. The items are cloned too.
        /// </summary>
        public ShoppingBasketModel Copy(ShoppingBasketModel shoppingBasketModel)
        {
            var shoppingBasket = new ShoppingBasketModel()
            {
                IdBasket = Guid.NewGuid().ToString(),
                Name = shoppingBasketModel.Name,
                IsDeleted = shoppingBasketModel.IsDeleted,
                IdUser = shoppingBasketModel.IdUser,
                Created = DateTimeOffset.Now,
                Updated = DateTimeOffset.Now
            };
            // Each item goes through Copy(ShoppingItemModel), so the copied items get new ids as
            // well.
            shoppingBasket.ShoppingItems.AddRange(shoppingBasketModel.ShoppingItems?.Select(Copy));
            return shoppingBasket;
        }

        public ShoppingBasketModel Empty()
        {
            // The name comes from the localized details-view title, and the owner from the basket
            // service's current user id.
            var shoppingBasket = new ShoppingBasketModel()
            {
                IdBasket = Guid.NewGuid().ToString(),
                Name = Core.Localize.GetText("ShoppingBasketDetailsViewModel.Title"),
                Created = DateTimeOffset.Now,
                Updated = DateTimeOffset.Now,
                IdUser = ShoppingBasketService.GetIdUser()
            };
            return shoppingBasket;
        }

        public ShoppingItemModel Copy(ShoppingItemModel shoppingItemModel)
        {
            // Keeps title, count, weight type and deletion flag, but gives the item a new primary
            // key and a fresh Created time.
            return new ShoppingItemModel()
            {
                Id = Guid.NewGuid().ToString(),
                Title = shoppingItemModel.Title,
                Count = shoppingItemModel.Count,
                WeightType = shoppingItemModel.WeightType,
                Created = DateTimeOffset.Now,
                IsDeleted = shoppingItemModel.IsDeleted
            };
        }
    }
}
