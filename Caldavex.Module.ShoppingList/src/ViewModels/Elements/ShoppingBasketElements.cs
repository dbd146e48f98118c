/*
 * Cell elements wrap stored shopping basket and item models for list display. They read values
 * straight from the entity and write edits back through the basket service's ExecuteTransaction. A
 * basket cell builds a preview of its first items as item cells. Each preview cell gets a remove
 * command that deletes the matching stored item in a transaction and then signals the preview to
 * rebuild. Item cells expose title, count and weight type, and raise DetailText changes whenever
 * count or weight type is written, since DetailText is built from both.
 */
using System.Collections.Generic;
using System.Windows.Input;
using MvvmCross.Commands;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using System.Linq;
using System;

namespace Caldavex.Module.ShoppingList.ViewModels.Elements
{
    public class ShoppingBasketCellElement : CellElement<ShoppingBasketModel>
    {
        private readonly IShoppingBasketService shoppingBasketService;

        public ShoppingBasketCellElement(ShoppingBasketModel model, IShoppingBasketService shoppingBasketService)
        {
            Entity = model;
            this.shoppingBasketService = shoppingBasketService;
        }

        public override string Text
        {
            get => Entity.Name;
            // The new name is written to the entity inside a service transaction, and no change
            // notification is raised here.
            set => shoppingBasketService.ExecuteTransaction(Entity, realmObject => realmObject.Name = value);
        }
        public override string DetailText
        {
            get => Localize.GetText("ShoppingBasketsViewModel.Texts.LastUpdatedPrefix") + " " + StringsHelper.ComposeDateRangeString(Entity.Updated);
            set => throw new NotSupportedException("Not supported set");
        }
        public override bool IsChecked
        {
            get => Entity.IsDeleted;
            set => throw new NotSupportedException("Not supported set");
        }

        /// <summary>
        /// PreviewShoppingItems is null only when the entity or its item list is null, so a basket
        /// with an empty item list still counts as having products.
        /// </summary>
        public bool HasProducts => PreviewShoppingItems != null;
        public bool ProductsIsVisable { get; private set; }

        /// <summary>
        /// A new command is created on each read. Visibility toggles only for baskets with
        /// products, and the change is raised by hand because the auto-property raises nothing
        /// itself.
        /// </summary>
        public IMvxCommand ChangeProductsVisibilityCommand => new MvxCommand(() =>
        {
            if (HasProducts)
            {
                ProductsIsVisable = !ProductsIsVisable;
                RaisePropertyChanged(() => ProductsIsVisable);
            }
        });

        public int CountShoppingItems => Entity?.ShoppingItems?.Count ?? 0;
        public bool HasShoppingItems => Entity?.ShoppingItems != null && Entity.ShoppingItems.Count > 0;
        /// <summary>
        /// This list is rebuilt on every read, so each access yields fresh cells. With 5 items the
        /// count is above 2 and GetRange(0, 3) takes three; with 2 items it takes GetRange(0, 2);
        /// with none it gives an empty list.
        /// </summary>
        public IList<ShoppingItemCellElement> PreviewShoppingItems => Entity?.ShoppingItems?.ToList()?.GetRange(0, Entity.ShoppingItems.Count > 2 ? 3 : Entity.ShoppingItems.Count)?.Select(x => new ShoppingItemCellElement(x, shoppingBasketService)
        {
            RemoveCommand = new MvxCommand<ShoppingItemCellElement>(DoRemoveCommand)
        })?.ToList();

        public override ImageModel ImageModel 
        {
            get
            {
                // The icon follows the item count: a null list or 0 items gives empty, 1 to 10
                // gives few, and 11 or more gives full.
                if (Entity?.ShoppingItems == null)
                    return new ImageModel("ic_basket_empty");

                if (Entity.ShoppingItems.Count == 0)
                    return new ImageModel("ic_basket_empty");

                if (Entity.ShoppingItems.Count > 0 && Entity.ShoppingItems.Count <= 10)
                    return new ImageModel("ic_basket_few");

                return new ImageModel("ic_basket_full");
            }
            set => throw new NotSupportedException("Not supported set");
        }

        public virtual ICommand SaveCommand { get; set; }
        public virtual ICommand CopyCommand { get; set; }
        public virtual ICommand RemoveCommand { get; set; }

        /// <summary>
        /// Used as the remove command of each preview item cell; a null argument is ignored.
        /// </summary>
        private void DoRemoveCommand(ShoppingItemCellElement product)
        {
            if (product == null)
                return;

            PreviewShoppingItems.Replace(x => x.Id == product.Id, product);
            // The stored item with the same Id is removed inside a transaction; the preview then
            // raises a change and is rebuilt.
            shoppingBasketService.ExecuteTransaction(Entity, realmObject =>
            {
                // The stored item is found by the Id of the cell's entity, and nothing is removed
                // if no item matches.
                var stored = realmObject.ShoppingItems.FirstOrDefault(x => x.Id == product.Entity.Id);
                if (stored != null)
                    realmObject.ShoppingItems.Remove(stored);
            });
            RaisePropertyChanged(() => PreviewShoppingItems);
        }
    }

    public class ShoppingItemCellElement : CellElement<ShoppingItemModel>
    {
        private readonly IShoppingBasketService shoppingBasketService;

        public ShoppingItemCellElement(ShoppingItemModel model, IShoppingBasketService shoppingBasketService)
        {
            Entity = model;
            this.shoppingBasketService = shoppingBasketService;
        }

        public string Id 
        {
            get => Entity.Id;
            set => throw new NotSupportedException("not supported set");
        }

        public override bool IsChecked
        {
            get => Entity.IsDeleted;
            set => shoppingBasketService.ExecuteTransaction(Entity, realmObject => realmObject.IsDeleted = value);
        }
        public override string Text
        {
            get => Entity.Title;
            set => shoppingBasketService.ExecuteTransaction(Entity, realmObject => realmObject.Title = value);
        }
        public override string DetailText
        {
            get => $"{Entity.Count} {Entity.WeightType}";
            set => throw new NotSupportedException("not supported set");
        }

        public string TitleWithWeightString => Text + ", " + DetailText;

        public string WeightString
        {
            get => Entity.WeightType;
            set 
            {
                shoppingBasketService.ExecuteTransaction(Entity, realmObject => realmObject.WeightType = value);
                // DetailText is composed from Count and WeightType, so it is raised along with the
                // edited property.
                RaisePropertyChanged(() => WeightString);
                RaisePropertyChanged(() => DetailText);
            }
        }

        public double Count
        {
            get => Entity.Count;
            set 
            {
                shoppingBasketService.ExecuteTransaction(Entity, realmObject => realmObject.Count = value);
                RaisePropertyChanged(() => Count);
                RaisePropertyChanged(() => DetailText);
            }
        }

        public ICommand SaveCommand { get; set; }
        public ICommand RemoveCommand { get; set; }
        public ICommand SwitchWeightTypeCommand { get; set; }

        /// <summary>
        /// Both helpers only compute a new value from the given text; neither writes Count.
        /// </summary>
        public double PlusOneCount(string countString, double delta = 1)
            => DoChangeCountDelta(countString, delta);

        public double MinusOneCount(string countString, double delta = -1)
            => DoChangeCountDelta(countString, delta);

        /// <summary>
        /// The text is parsed with the current culture and the result is clamped at zero. For
        /// example, "2.5" with delta -1 gives 1.5, "0.5" with -1 gives 0, and text that does not
        /// parse gives 0.
        /// </summary>
        private double DoChangeCountDelta(string countString, double delta)
        {
            if (double.TryParse(countString, out double value))
                return Math.Max(0, value + delta);

            return 0;
        }
    }
}
