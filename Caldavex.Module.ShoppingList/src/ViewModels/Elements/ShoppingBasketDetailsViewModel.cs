/*
 * Backs the detail screen of one shopping basket: it picks a basket model, mirrors that basket's
 * ShoppingItems as cell elements in Items, and writes every edit through a service transaction.
 * Prepare only stores the navigation parameter, ViewCreated optionally downloads autocomplete
 * hints, and ViewAppearing chooses the model. Assigning Model rebuilds Items and refreshes Title.
 * Inserts, removals and clears change the stored basket first and touch Items only when the
 * service reports success, so the list follows the stored order.
 */
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Module.ShoppingList.Configs;
using Caldavex.Module.ShoppingList.Extensions;
using Caldavex.Module.ShoppingList.Helpers.Interfaces;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.Module.ShoppingList.Models.WeightTypes;
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;
using Caldavex.Module.ShoppingList.Navigation;
using Caldavex.Module.ShoppingList.Selectors;
using Caldavex.Module.ShoppingList.Selectors.Interfaces;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Caldavex.Module.ShoppingList.ViewModels.Elements
{
    public class ShoppingBasketDetailsViewModel : Core.ViewModels.Base.BaseViewModel<ShoppingDetailsNavParams>, IShoppingBasketDetailsViewModel
    {
        private readonly IShoppingBasketService _shoppingBasketService;
        private readonly IShoppingBasketsHelper _shoppingBasketsHelper;
        private readonly IConnectionService _connectionService;

        private ExtendedObservableCollection<ShoppingItemCellElement> _items;
        private ShoppingBasketModel _model;
        private ShoppingDetailsNavParams _navParameter;
        /// <summary>
        /// Stays null until the first read of ShoppingProductSwitchWeightTypeSelector, which fills
        /// it once and then keeps returning it.
        /// </summary>
        private IShoppingProductSwitchWeightSelector _shoppingProductSwitchWeightTypeSelector;


        public ShoppingBasketDetailsViewModel(IShoppingBasketService shoppingBasketService,
                                        IShoppingBasketsHelper shoppingBasketsHelper,
                                        IConnectionService connectionService,
                                        ShoppingListConfigurator configurator)
        {
            _shoppingBasketService = shoppingBasketService;
            _shoppingBasketsHelper = shoppingBasketsHelper;
            _connectionService = connectionService;
            // The configuration section may be null, so every reader of Configuration uses ?. and
            // falls back to a default.
            Configuration = configurator.Configuration?.ShoppingBasketDetailsViewModel;
        }

        protected ShoppingBasketDetailsViewModelConfig Configuration { get; }

        /// <summary>
        /// Defaults to true when no configuration is set, so SetModel without a basket id opens the
        /// last updated basket.
        /// </summary>
        protected virtual bool UseLastUpdatedBasket => Configuration?.UseLastUpdatedBasket ?? true;
        /// <summary>
        /// Builds a new list on each read; it is only handed to the fallback carousel selector.
        /// </summary>
        protected virtual IList<IShoppingProductWeight> ShoppingProductWeightTypes => new List<IShoppingProductWeight>
        {
            new CountShoppingWeight(),
            new KgShoppingWeight(),
            new GrShoppingWeight()
        };

        public virtual int Badge => Items?.Count ?? 0;

        public IShoppingProductSwitchWeightSelector ShoppingProductSwitchWeightTypeSelector
        {
            get
            {
                // Resolution order is the cached field, then an IoC registration, then the
                // carousel built from ShoppingProductWeightTypes. Once set, the field is never
                // resolved again.
                if (_shoppingProductSwitchWeightTypeSelector == null && !Mvx.IoCProvider.TryResolve(out _shoppingProductSwitchWeightTypeSelector))
                {
                    _shoppingProductSwitchWeightTypeSelector = new CarouselSwitchWeightTypeSelector(ShoppingProductWeightTypes);
                }
                return _shoppingProductSwitchWeightTypeSelector;
            }
        }

        public List<string> AutocompleteHints { get; set; }

        public IMvxCommand<List<string>> AutocompletionHintsDownloaded { get; set; }

        /// <summary>
        /// Computed rather than stored, so every place that changes Items raises a change for it by
        /// hand.
        /// </summary>
        public bool ClearProductsEnable => Items != null && Items.Count > 0;

        /// <summary>
        /// With no model, the title comes from the localized key through the base indexer.
        /// </summary>
        public override string Title => Model?.Name ?? this["ShoppingBasketDetailsViewModel.Title"];

        public ShoppingBasketModel Model
        {
            get => _model;
            set
            {
                // Order matters: the new model must be stored before UpdateItemsSource reads its
                // ShoppingItems.
                _model = value;
                UpdateItemsSource();
                RaisePropertyChanged(() => Title);
            }
        }

        public string Name
        {
            // Reading this requires Model to be set, as do the other pass-through properties
            // below.
            get => Model.Name;
            set
            {
                // The write goes through the service transaction on the current model. Listeners
                // are told that Model changed, not Name; the same pattern holds for Updated,
                // Created and IsDeleted.
                _shoppingBasketService.ExecuteTransaction(Model, (realmObject) => realmObject.Name = value);
                RaisePropertyChanged(() => Model);
            }
        }

        public DateTimeOffset Updated
        {
            get => Model.Updated;
            set
            {
                _shoppingBasketService.ExecuteTransaction(Model, (realmObject) => realmObject.Updated = value);
                RaisePropertyChanged(() => Model);
            }
        }

        public DateTimeOffset Created
        {
            get => Model.Created;
            set
            {
                _shoppingBasketService.ExecuteTransaction(Model, (realmObject) => realmObject.Created = value);
                RaisePropertyChanged(() => Model);
            }
        }

        public bool IsDeleted
        {
            get => Model.IsDeleted;
            set
            {
                _shoppingBasketService.ExecuteTransaction(Model, (realmObject) => realmObject.IsDeleted = value);
                RaisePropertyChanged(() => Model);
            }
        }


        public ExtendedObservableCollection<ShoppingItemCellElement> Items
        {
            get => _items;
            set
            {
                SetProperty(ref _items, value);
                RaisePropertyChanged(() => ClearProductsEnable);
            }
        }

        /// <summary>
        /// Each read creates a new command instance.
        /// </summary>
        public IMvxCommand ShowBasketListCommand =>
            new MvxAsyncCommand(() => NavigationService.Navigate<ShoppingBasketsViewModel>());

        public IMvxCommand ClearProductsCommand => new MvxCommand(DoClearProductsCommand);

        public override void Prepare(ShoppingDetailsNavParams parameter)
        {
            // Only stores the parameter; the basket is chosen later in ViewAppearing.
            _navParameter = parameter;
        }

        /// <summary>
        /// async void, so the try block is the only place that sees failures of the download or the
        /// read.
        /// </summary>
        public async override void ViewCreated()
        {
            base.ViewCreated();
            try
            {
                // Hints are fetched only when a non-empty file id is configured; otherwise
                // AutocompleteHints keeps its previous value.
                if (!string.IsNullOrEmpty(Configuration?.AutocompleteHintsFileID))
                {
                    var url = FileFromCaldavexStorage(Configuration.AutocompleteHintsFileID);

                    var response = await _connectionService.SendAsync(url, HttpMethod.Get);
                    // Splits on "\n" with StringSplitOptions.None, so empty entries stay. For
                    // example, a body of "milk\nbread\n" gives ["milk", "bread", ""].
                    List<string> hints =
                            (await response.Content.ReadAsStringAsync()).Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

                    AutocompleteHints = hints;
                    AutocompletionHintsDownloaded?.Execute(hints);
                }
            }
            catch (Exception e)
            {
                // Any exception is reported here, and the hints stay unassigned.
                App.SendException(e);
            }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            // Если зашли в детальный просмотр из листинга корзин, показываем их.
            if (_navParameter?.IdBasket != null)
            {
                // Runs on every appearance while a basket id was passed, so that basket is looked
                // up again each time.
                SetModel(_navParameter);
                return;
            }

            if (Model == null)
            {
                // With no parameter and no model yet, SetModel follows the configured choice
                // between the last updated basket and an empty one.
                SetModel(null);
                return;
            }

            // В противном случае либо задана модель, либо создается новая. В данном случае все способы не верны так как мы не 
            // выбирали и не создавали модель, будем стараться искать свежую модель из базы, если её нет - делаем пустую.
            var basket = _shoppingBasketsHelper.GetLastUpdatedBasket() ?? _shoppingBasketsHelper.Empty();

            // Если модели совпадают, то это считается эквивалентно дублирующейся подписке и отменяется.
            if (Model.IdBasket == basket.IdBasket)
            {
                // Same id means the same basket, so keeping the current model avoids rebuilding
                // Items.
                return;
            }

            Model = basket;
        }

        public virtual void UpdateProduct(ShoppingItemCellElement product)
        {
            DoSaveProductCommand(product);
        }

        public virtual bool InsertProduct(string productTitle)
        {
            // A new product starts with count 1, the selector's default weight as a string, the
            // current time and a fresh GUID id.
            var product = new ShoppingItemModel()
            {
                Count = 1,
                Title = productTitle,
                WeightType = ShoppingProductSwitchWeightTypeSelector.DefaultWeight.ToWeightString(),
                Created = DateTimeOffset.Now,
                Id = Guid.NewGuid().ToString()
            };
            return InsertProduct(product);
        }

        public bool InsertProduct(ShoppingItemModel product)
        {
            // Inserts at index 0 in the stored list. The matching Insert(0) on Items keeps both
            // lists in the same order.
            var result = _shoppingBasketService.ExecuteTransaction(Model, (realmObject) =>
                realmObject.ShoppingItems.Insert(0, product));
            if (result)
            {
                // Items is never null here once Model was assigned, because UpdateItemsSource
                // always sets a collection.
                Items.Insert(0, GetShoppingItemCellElement(product));
                RaisePropertyChanged(() => ClearProductsEnable);
            }
            return result;
        }

        protected void SetModel(ShoppingDetailsNavParams parameters)
        {
            // IsNullOrEmpty treats an empty id like no id, so a parameter with IdBasket == ""
            // falls through to the UseLastUpdatedBasket branch.
            if (!string.IsNullOrEmpty(parameters?.IdBasket))
            {
                // Loads the baskets before looking one up by id.
                _shoppingBasketService.EnsureShoppingBasketsLoaded();
                Model = _shoppingBasketService.GetShoppingBasket(parameters?.IdBasket);
            }
            else if (UseLastUpdatedBasket)
            {
                Model = _shoppingBasketsHelper.GetLastUpdatedBasket() ?? _shoppingBasketsHelper.Empty();
            }
            else
            {
                Model = _shoppingBasketsHelper.Empty();
            }
        }

        protected virtual void DoSaveProductCommand(ShoppingItemCellElement product)
        {
            // The weight wrapper is chosen from the product's current weight string, and
            // CorrectionValue adjusts Count to fit that weight before it is saved.
            var productShoppingWeight = ShoppingProductSwitchWeightTypeSelector.GetWeightWrapper(product.WeightString);
            product.Count = productShoppingWeight.CorrectionValue(product.Count);

            // Replaces the stored item whose Id matches the cell's entity with that entity.
            _shoppingBasketService.ExecuteTransaction(Model,
                (realmObject) => realmObject.ShoppingItems.Replace(x => x.Id == product.Entity.Id,
                    product.Entity));
        }

        protected virtual void DoRemoveProductCommand(ShoppingItemCellElement product)
        {
            // A null product is a no-op.
            if (product == null)
                return;

            var result = _shoppingBasketService.RemoveProductFromBasket(product.Entity.Id, Model);
            if (result)
            {
                // Items is only trimmed when the service reports that it removed the product from
                // the basket.
                Items.Remove(product);
                RaisePropertyChanged(() => ClearProductsEnable);
            }
        }

        protected virtual void DoSwitchProductWeightTypeCommand(ShoppingItemCellElement product)
        {
            // The next weight is derived from the current weight string. Saving afterwards runs
            // CorrectionValue, so Count is fitted to the new weight.
            var productWeight = ShoppingProductSwitchWeightTypeSelector.SwitchToNextWeight(product.WeightString);
            product.UpdateWeightType(productWeight);
            DoSaveProductCommand(product);
        }

        protected virtual void DoClearProductsCommand()
        {
            // Nothing is asked when there is no model or no item list.
            if (Model?.ShoppingItems == null)
                return;

            UserDialogs.Confirm(new ConfirmConfig
            {
                Title = Localize.GetText("ShoppingBasketDetailsViewModel.Alerts.Clear.Title"),
                Message = Localize.GetText("ShoppingBasketDetailsViewModel.Alerts.Clear.Message"),
                OkText = Localize.GetText("ShoppingBasketDetailsViewModel.Alerts.Clear.Ok"),
                CancelText = Localize.GetText("ShoppingBasketDetailsViewModel.Alerts.Clear.Cancel"),
                OnAction = (result) =>
                {
                    if (result)
                    {
                        // Runs only after the user confirms. The Items setter then installs an
                        // empty collection and raises a change for Items.
                        _shoppingBasketService.ExecuteTransaction(Model, realmObject => realmObject.ShoppingItems.Clear());
                        Items = new ExtendedObservableCollection<ShoppingItemCellElement>();
                        RaisePropertyChanged(() => ClearProductsEnable);
                    }
                }
            });
        }

        protected virtual ExtendedObservableCollection<ShoppingItemCellElement> ConvertToCellElement(IList<ShoppingItemModel> items)
        {
            // Keeps the source order, and each item gets its own command-wired cell.
            return new ExtendedObservableCollection<ShoppingItemCellElement>(items.Select(GetShoppingItemCellElement));
        }

        protected virtual ShoppingItemCellElement GetShoppingItemCellElement(ShoppingItemModel model)
        {
            // Every cell's commands point back to this view model's handlers, so edits made in a
            // cell go through the same transaction paths.
            return new ShoppingItemCellElement(model, _shoppingBasketService)
            {
                SaveCommand = new MvxCommand<ShoppingItemCellElement>(DoSaveProductCommand),
                RemoveCommand = new MvxCommand<ShoppingItemCellElement>(DoRemoveProductCommand),
                SwitchWeightTypeCommand = new MvxCommand<ShoppingItemCellElement>(DoSwitchProductWeightTypeCommand),
            };
        }

        private void UpdateItemsSource()
        {
            // A missing model or item list yields an empty collection, so Items is non-null after
            // any assignment of Model.
            if (Model?.ShoppingItems == null)
            {
                Items = new ExtendedObservableCollection<ShoppingItemCellElement>();
                return;
            }

            Items = ConvertToCellElement(Model.ShoppingItems);
        }
    }
}
