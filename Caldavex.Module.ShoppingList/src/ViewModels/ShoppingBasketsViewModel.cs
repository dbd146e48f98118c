/*
 * View model for the list of shopping baskets. It loads baskets from the basket service into cell
 * elements sorted newest first, and handles adding, copying, saving, removing and opening them.
 * Start runs the refresh command and every ViewAppearing loads again, with the isLoading flag
 * skipping a load that starts while another is running. Each cell is given commands that call back
 * into this view model. List changes are applied to Items only after the service reports success.
 */
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.Implements;
using Caldavex.Module.ShoppingList.Navigation;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using Caldavex.Module.ShoppingList.Helpers.Interfaces;
using System.Linq;
using Caldavex.Module.ShoppingList.Models;
using System;

namespace Caldavex.Module.ShoppingList.ViewModels
{
    public class ShoppingBasketsViewModel : BaseViewModel, IShoppingBasketsViewModel
    {
        public const string NavigationKey = "ShoppingBasketsViewModel";

        /// <summary>
        /// Set for the duration of LoadNextItems so overlapping calls return at once.
        /// </summary>
        protected bool isLoading;

        private ExtendedObservableCollection<ShoppingBasketCellElement> items;
        private bool isRefreshing;

        protected IShoppingBasketService ShoppingBasketService { get; }
        protected IShoppingBasketsHelper ShoppingBasketHelper { get; }

        public ShoppingBasketsViewModel(IShoppingBasketService shoppingBasketService, IShoppingBasketsHelper shoppingBasketsHelper)
        {
            ShoppingBasketHelper = shoppingBasketsHelper;
            ShoppingBasketService = shoppingBasketService;
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set => SetProperty(ref isRefreshing, value);
        }

        public override string Title => this["ShoppingBasketsViewModel.Title"];

        public ICommand ItemClickCommand => new MvxCommand<ShoppingBasketCellElement>(DoItemClickCommand);
        /// <summary>
        /// Each read builds a new command, which can execute only while no refresh is in progress.
        /// </summary>
        public ICommand RefreshCommand => new MvvmCross.Commands.MvxAsyncCommand(DoRefreshCommand, () => !IsRefreshing);
        public ICommand NewBasketCommand => new MvxCommand(DoInsertBasket);
        public ICommand RemoveBasketCommand => new MvxCommand<ShoppingBasketCellElement>(DoRemoveBasket);
        public ICommand CopyBasketCommand => new MvxCommand<ShoppingBasketCellElement>(DoCopyBasket);
        public ICommand SaveBasketCommand => new MvxCommand<ShoppingBasketCellElement>(DoSaveBasket);

        public ExtendedObservableCollection<ShoppingBasketCellElement> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }

        public override void Start()
        {
            base.Start();
            // Execute returns void and is not awaited, so Start returns before loading finishes.
            RefreshCommand.Execute();
        }

        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            await LoadNextItems();
        }

        public virtual async Task LoadNextItems()
        {
            if (isLoading) return;

            isLoading = true;

            try
            {
                // If the service reports the baskets are not loaded, the list is reset to empty
                // instead. Sorting by Updated descending puts the most recently changed basket at
                // index 0.
                if (ShoppingBasketService.EnsureShoppingBasketsLoaded())
                {
                    Items = new ExtendedObservableCollection<ShoppingBasketCellElement>(ShoppingBasketService.ShoppingBaskets?.Select(GetShoppingBasketCellElement).OrderByDescending(x => x.Entity.Updated));
                }
                else
                {
                    Items = new ExtendedObservableCollection<ShoppingBasketCellElement>();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported through App rather than rethrown, and isLoading is
                // cleared below in either case.
                App.SendException(ex);
            }

            isLoading = false;
        }

        protected virtual void DoItemClickCommand(ShoppingBasketCellElement cell)
        {
            // Clicks are forwarded to the cell's own Command, which GetShoppingBasketCellElement
            // sets to open the details page.
            if (cell?.Command?.CanExecute(cell) == true)
                cell.Command?.Execute(cell);
        }
        protected async Task DoRefreshCommand()
        {
            IsRefreshing = true;
            await LoadNextItems();
            IsRefreshing = false;
        }

        protected virtual ShoppingBasketCellElement GetShoppingBasketCellElement(ShoppingBasketModel model)
            => new ShoppingBasketCellElement(model, ShoppingBasketService)
            {
                Command = new MvxAsyncCommand<ShoppingBasketCellElement>(DoItemDetailsClick),
                SaveCommand = new MvxCommand<ShoppingBasketCellElement>(DoSaveBasket),
                CopyCommand = new MvxCommand<ShoppingBasketCellElement>(DoCopyBasket),
                RemoveCommand = new MvxCommand<ShoppingBasketCellElement>(DoRemoveBasket)
            };

        protected virtual async Task DoItemDetailsClick(ShoppingBasketCellElement cell)
            => await NavigationService.Navigate<ShoppingBasketDetailsViewModel, ShoppingDetailsNavParams>(new ShoppingDetailsNavParams { IdBasket = cell.Entity.IdBasket.ToString() });

        protected virtual void DoInsertBasket()
        {
            var model = ShoppingBasketHelper.Empty();

            if (ShoppingBasketService.SaveOrUpdateShoppingBasket(model))
                Items.Insert(0, GetShoppingBasketCellElement(model));
        }

        protected virtual void DoRemoveBasket(ShoppingBasketCellElement basket)
        {
            // The cell leaves the list only if the service removal succeeds.
            if (ShoppingBasketService.RemoveShoppingBasket(basket.Entity))
                Items.Remove(basket);
        }

        protected virtual void DoCopyBasket(ShoppingBasketCellElement basket)
        {
            // The copy is made by the helper and only shown once the service saves it.
            var model = ShoppingBasketHelper.Copy(basket.Entity);

            if (ShoppingBasketService.SaveOrUpdateShoppingBasket(model))
                Items.Insert(0, GetShoppingBasketCellElement(model));
        }

        protected virtual void DoSaveBasket(ShoppingBasketCellElement basket)
        {
            if (ShoppingBasketService.SaveOrUpdateShoppingBasket(basket.Entity))
                Items.Replace(x => x.Entity.IdBasket == basket.Entity.IdBasket, basket);
        }
    }
}
