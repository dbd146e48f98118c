/*
 * Registers the shopping-list module's types with the MvvmCross IoC container when Load is called,
 * while the class attributes put the baskets view model on the menu. The basket service singleton
 * is built last, and the callback set up just before it registers that same instance under
 * IShoppingProductsService, so both interfaces resolve to one object.
 */
using Caldavex.Core.Attributes;
using Caldavex.Module.ShoppingList.Configs;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.ShoppingList.Helpers;
using Caldavex.Module.ShoppingList.Helpers.Interfaces;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using Caldavex.Module.ShoppingList.Services;
using Caldavex.Module.ShoppingList.ViewModels;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.IoC;
using Caldavex.Core.Modules;
using MvvmCross;

namespace Caldavex.Module.ShoppingList
{
    [Preserve(AllMembers = true)]
    [BindViewModelForMenu("ShoppingBasketsViewModel.Title", typeof(ShoppingBasketsViewModel), BindViewModelForMenuAttribute.ShowOptions.Auto, ImageName = "ic_menu_shopping")]
    public class ShoppingListModule : ILxModule
    {
        public void Load()
        {
            // Lazy registration: the configurator is only built on its first resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ShoppingListConfigurator, ShoppingListConfigurator>();

            Mvx.IoCProvider.RegisterType<IShoppingBasketsHelper, ShoppingBasketsHelper>();

            Mvx.IoCProvider.RegisterType<IShoppingBasketsViewModel, ShoppingBasketsViewModel>();
            Mvx.IoCProvider.RegisterType<IShoppingBasketDetailsViewModel, ShoppingBasketDetailsViewModel>();

            // This callback must be set up before the registration below so it runs once the
            // basket service exists.
            Mvx.IoCProvider.CallbackWhenRegistered<IShoppingBasketService>(() =>
            {
                Mvx.IoCProvider.RegisterSingleton<IShoppingProductsService>((IShoppingProductsService)Mvx.IoCProvider.Resolve<IShoppingBasketService>());
            });

            Mvx.IoCProvider.ConstructAndRegisterSingleton<IShoppingBasketService, ShoppingBasketService>();
        }
    }
}
