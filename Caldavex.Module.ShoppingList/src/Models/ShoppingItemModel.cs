/*
 * Persisted shopping entry stored by Realm and keyed by Id. Preserve keeps its members from being
 * stripped by the linker. Count is a double because weights can be fractional, and the count
 * weight type truncates it.
 */
using System;
using Caldavex.Module.ShoppingList.Models.WeightTypes;
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;
using Caldavex.Module.ShoppingList.Selectors;
using Caldavex.Module.ShoppingList.Selectors.Interfaces;
using Caldavex.Module.ShoppingList.Services;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using Caldavex.Module.ShoppingList.ViewModels;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;
using MvvmCross;
using Realms;

namespace Caldavex.Module.ShoppingList.Models
{
    [Preserve(allMembers: true)]
    public class ShoppingItemModel : RealmObject
    {
        [Preserve]
        [PrimaryKey]
        public string Id { get; set; }

        [Preserve]
        public string Title { get; set; }

        [Preserve]
        public double Count { get; set; }

        /// <summary>
        /// Stored as a string. The weight selector maps it to a weight wrapper through
        /// GetWeightWrapper.
        /// </summary>
        [Preserve]
        public string WeightType { get; set; }

        [Preserve]
        public DateTimeOffset Created { get; set; }

        [Preserve]
        public bool IsDeleted { get; set; }
    }
}
