/*
 * Plugs the merchants feature into an MvvmCross Android app. When MvvmCross loads this class as a
 * plugin, Load registers a lazily built configurator singleton. It then defers two setups until
 * the framework's containers exist: a lookup from view model to fragment, and presentation
 * attributes that show merchant screens inside the main menu host's content frame.
 * InitializeModule receives the shared module but has an empty body.
 */
namespace Caldavex.Module.Merchants.Droid
{
    using System;
    using System.Collections.Generic;

    using MvvmCross;
    using MvvmCross.IoC;
    using MvvmCross.Platforms.Android.Presenters.Attributes;
    using MvvmCross.Plugin;
    using MvvmCross.Views;

    using Core.Droid.Presenters.Interfaces;

    using Core.Droid;
    using Core.Droid.ViewModels;
    using Caldavex.Core.Modules;

    using Caldavex.Module.Merchants.Droid.Configs;
    using Caldavex.Module.Merchants.ViewModels;
    using Caldavex.Module.Merchants.Droid.Views;

    using Android.Runtime;


    /// <summary>
    /// Keeps every member from being removed by the Android linker, since MvvmCross reaches plugin
    /// types through reflection rather than direct calls.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class MerchantsDroidModule: ILxPlatformModule<MerchantsModule>, IMvxPlugin
    {
        public void InitializeModule(MerchantsModule module) { }

        public void Load()
        {
            // The configurator is registered as its own concrete type, so callers resolve that
            // class. It is only built on the first resolve, and later resolves return the same
            // instance.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<MerchantsDroidConfigurator, MerchantsDroidConfigurator>();


            // The callback runs once the views container is registered, or at once if it already
            // is, so Load does not depend on setup order.
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container => container.AddAll(new Dictionary<Type, Type>
            {
                {typeof(MerchantsPageViewModel),      typeof(MerchantsViewPagerFragment)},
                {typeof(MerchantsMapViewModel),       typeof(MerchantsMapFragment)      },
                {typeof(MerchantsListViewModel),      typeof(MerchantsListFragment)     },
                {typeof(MerchantsSearchViewModel),    typeof(MerchantsSearchFragment)   },
                {typeof(MerchantDetailsViewModel),    typeof(MerchantDetailFragment)    },
            }));

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
            {
                // Search and details are cached and added to the back stack, so pressing Back
                // returns to the screen that opened them.
                container.Register(typeof(MerchantsSearchViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                    FragmentContentId = Resource.Id.MainFragmentContentFrame,
                    ViewModelType = typeof(MerchantsSearchViewModel),
                    IsCacheableFragment = true,
                    AddToBackStack = true,
                    ViewType = typeof(MerchantsSearchFragment)
                });

                container.Register(typeof(MerchantDetailsViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                    FragmentContentId = Resource.Id.MainFragmentContentFrame,
                    ViewModelType = typeof(MerchantDetailsViewModel),
                    IsCacheableFragment = true,
                    AddToBackStack = true,
                    ViewType = typeof(MerchantDetailFragment),
                });

                // No caching or back-stack flags are set here, so this overlay fragment uses the
                // attribute's defaults.
                container.Register(typeof(MerchantViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                    FragmentContentId = Resource.Id.MainFragmentContentFrame,
                    ViewModelType = typeof(MerchantViewModel),
                    ViewType = typeof(MerchantsMapOverlayFragment),
                });

                // The pager page is cached but kept off the back stack.
                container.Register(typeof(MerchantsPageViewModel), new MvxFragmentPresentationAttribute
                {
                    ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                    FragmentContentId = Resource.Id.MainFragmentContentFrame,
                    ViewModelType = typeof(MerchantsPageViewModel),
                    ViewType = typeof(MerchantsViewPagerFragment),
                    IsCacheableFragment = true
                });
            });
        }
    }
}
