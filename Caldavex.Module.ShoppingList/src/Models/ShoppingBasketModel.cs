/*
 * Realm-stored shopping basket keyed by IdBasket, with creation and update times, a deletion flag,
 * the owning user's id and its items.
 */
using Realms;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.ShoppingList.Models
{
    [Preserve(true, true)]
    public class ShoppingBasketModel : RealmObject
    {
        [PrimaryKey]
        [Preserve]
        public string IdBasket { get; set; }

        [Preserve]
        public string Name { get; set; }

        [Preserve]
        public DateTimeOffset Updated { get; set; }

        [Preserve]
        public DateTimeOffset Created { get; set; }

        [Preserve]
        public bool IsDeleted { get; set; }

        [Preserve]
        public string IdUser { get; set; }

        /// <summary>
        /// Get-only: Realm supplies this list, and items are added to or removed from it inside
        /// write transactions.
        /// </summary>
        [Preserve]
        public IList<ShoppingItemModel> ShoppingItems { get; }
    }
}
