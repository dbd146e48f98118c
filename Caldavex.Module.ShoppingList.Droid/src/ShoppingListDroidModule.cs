/*
 * Registers the shopping-list screens with MvvmCross on Android when the plugin loads. Load lazily
 * registers the configurator as a singleton, then adds two callbacks that run once the views
 * container and the presentation attribute container are available. The first maps each view model
 * type to its fragment. The second tells the presenter how to show each fragment.
 */
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Modules;
using Caldavex.Module.ShoppingList.Droid.Configs;
using Caldavex.Module.ShoppingList.Droid.Views.BasketDetails;
using Caldavex.Module.ShoppingList.Droid.Views.Baskets;
using Caldavex.Module.ShoppingList.ViewModels;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.ShoppingList.Droid
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class ShoppingListDroidModule : ILxPlatformModule<ShoppingListModule>, IMvxPlugin
    {
        public void InitializeModule(ShoppingListModule module)
        {
        }

        /// <summary>
        /// InitializeModule does nothing, so all platform setup for this module happens here when
        /// MvvmCross loads the plugin.
        /// </summary>
        public void Load()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ShoppingListDroidConfigurator, ShoppingListDroidConfigurator>();

            // CallbackWhenRegistered runs the callback once the service is registered, or right
            // away if it already is, so the order against other module setup does not matter.
            Mvx.IoCProvider.CallbackWhenRegistered<MvvmCross.Views.IMvxViewsContainer>((container) =>
            {
                var viewBindings = new Dictionary<Type, Type>
                {
                    { typeof(ShoppingBasketsViewModel), typeof(BasketsFragment) },
                    { typeof(ShoppingBasketDetailsViewModel), typeof(BasketDetailsFragment) }
                };

                // Both view model types are added to the container in one call. A view model
                // missing from this dictionary would have no fragment to resolve to.
                container.AddAll(viewBindings);
            });


            // Both screens are hosted as fragments in the same activity, whose host view model is
            // MainFragmentHostViewModel.Proxy.
            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>((container) =>
            {
                container.Register(typeof(ShoppingBasketsViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                    ViewType = typeof(BasketsFragment),
                    ViewModelType = typeof(ShoppingBasketsViewModel),
                    FragmentContentId = 1,
                });
                // Unlike the baskets list, the details fragment is added to the back stack, so
                // pressing back returns to the list.
                container.Register(typeof(ShoppingBasketDetailsViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                    ViewType = typeof(BasketDetailsFragment),
                    ViewModelType = typeof(ShoppingBasketDetailsViewModel),
                    FragmentContentId = 1,
                    AddToBackStack = true
                });
            });
        }
    }
}
