/*
 * Wires the coupons module into the Android MvvmCross setup. Load lazily registers the coupons
 * configurator as a singleton. It also defers two registrations until MvvmCross registers the
 * views container and the presentation attribute container. Those callbacks map the two coupon
 * view models to their fragments and host both fragments in the main fragment host activity.
 */
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.Coupons.Droid.Configs;
using Caldavex.Module.Coupons.Droid.Views;
using Caldavex.Module.Coupons.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.Coupons.Droid
{
    public class CouponsDroidModule : ILxPlatformModule<CouponsModule>
    {
        public void InitializeModule(CouponsModule module)
        {
        }

        public void Load()
        {
            // Lazy registration builds the configurator on first resolve, not during Load.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<CouponsDroidConfigurator, CouponsDroidConfigurator>();
            // MvvmCross runs this callback at once if the container is already registered,
            // otherwise when it is, so Load may safely run before the views container exists.
            Mvx.IoCProvider.CallbackWhenRegistered<MvvmCross.Views.IMvxViewsContainer>(() =>
            {
                var viewsContainer = Mvx.IoCProvider.Resolve<MvvmCross.Views.IMvxViewsContainer>();
                var oldModelTypes = new Dictionary<Type, Type>()
                {
                   { typeof(MyCouponDetailsViewModel), typeof(MyCouponDetailsFragment) },
                   { typeof(MyCouponsViewModel), typeof(MyCouponsFragment) },
                };

                // Without these mappings the presenter cannot find a fragment for either view
                // model.
                viewsContainer.AddAll(oldModelTypes);
            });

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(() =>
            {
                var presentationContainer = Mvx.IoCProvider.Resolve<IPresentationAttributeContainer>();

                // Only the details screen is added to the back stack, so Back returns from details
                // to the list.
                presentationContainer.Register(typeof(MyCouponDetailsViewModel), new MvxFragmentPresentationAttribute()
                {
                    ViewType = typeof(MyCouponDetailsFragment),
                    ViewModelType = typeof(MyCouponDetailsViewModel),
                    ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainFragmentHostViewModel.Proxy),
                    FragmentContentId = 1,
                    AddToBackStack = true
                });

                presentationContainer.Register(typeof(MyCouponsViewModel), new MvxFragmentPresentationAttribute()
                {
                    ViewType = typeof(MyCouponsFragment),
                    ViewModelType = typeof(MyCouponsViewModel),
                    ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainFragmentHostViewModel.Proxy),
                    FragmentContentId = 1
                });
            });
        }
    }
}
