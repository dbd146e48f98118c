/*
 * Registers the three merchant screens for Android with MvvmCross. Both steps are callbacks on
 * service registration, so Load does not depend on the views container or the presentation
 * attribute container already existing. The first callback maps each view model type to its
 * fragment type. The second gives each view model a fragment presentation attribute that places
 * the fragment in the main menu host activity.
 */
using Caldavex.Module.MerchantsV2;
using Caldavex.Module.MerchantsV2.Droid.Views;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using MvvmCross.Views;
using System;
using System.Collections.Generic;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Modules;

namespace Caldavex.Module.MerchantsV2.Droid {
    /// <summary>
    /// Android-провайдер модуля, включающий в себя вьюхи.
    /// Регистрируем вьюхи здесь как фрагменты, и опредяляем, к каким вьюмоделям они относятся.
    /// </summary>
    public class MerchantsV2DroidModule : ILxPlatformModule<MerchantsV2Module>
    {

        /// <summary>
        /// Left empty: all Android wiring for this module happens in Load.
        /// </summary>
        public void InitializeModule(MerchantsV2Module module)
        {
        }



        public void Load()
        {
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(
                container =>
                {
                    // Keys are view model types, so each view model maps to exactly one fragment
                    // here.
                    Dictionary<Type, Type> viewModelToViewTypes = new Dictionary<Type, Type>
                    {
                        { typeof(MerchantsViewModel), typeof(MerchantsFragment) },
                        { typeof(MerchantDetailsViewModel), typeof(MerchantDetailsFragment) },
                        { typeof(MerchantOffersViewModel), typeof(MerchantOffersFragment) }
                    };

                    // Adds every pair to the container, which uses them to pick the fragment for a
                    // view model.
                    container.AddAll(viewModelToViewTypes);
                }
            );

            //Это распределение вьюх для навигации. Для андроида делается именно так.
            //Если мы для этого используем фрагменты, то нужно засунуть их в ИоС и связать с вьюхами по типу приведённых выше.
            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(
                () =>
                {
                    // This callback overload receives no instance, so the container is resolved
                    // here once it has been registered.
                    var presentationAttributes = Mvx.IoCProvider.Resolve<IPresentationAttributeContainer>();
                    // All three attributes use the same host view model and merchant_container id,
                    // so every merchant screen is shown in the same layout slot of one host
                    // activity.
                    presentationAttributes.Register(typeof(MerchantsViewModel),
                        new MvxFragmentPresentationAttribute
                        {
                            ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                            FragmentContentId = Resource.Id.merchant_container,
                            ViewType = typeof(MerchantsFragment),
                            ViewModelType = typeof(MerchantsViewModel),

                        });

                    // The details screen uses the same host and slot as the list above.
                    presentationAttributes.Register(typeof(MerchantDetailsViewModel),
                        new MvxFragmentPresentationAttribute
                        {
                            ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                            FragmentContentId = Resource.Id.merchant_container,
                            ViewModelType = typeof(MerchantDetailsViewModel),
                            ViewType = typeof(MerchantDetailsFragment)
                        });

                    // The offers screen follows the same pattern; a new merchant screen would need
                    // an entry here and in the dictionary above.
                    presentationAttributes.Register(typeof(MerchantOffersViewModel),
                        new MvxFragmentPresentationAttribute
                        {
                            ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                            FragmentContentId = Resource.Id.merchant_container,
                            ViewModelType = typeof(MerchantOffersViewModel),
                            ViewType = typeof(MerchantOffersFragment)
                        });
                }
            );
        }
    }
}
