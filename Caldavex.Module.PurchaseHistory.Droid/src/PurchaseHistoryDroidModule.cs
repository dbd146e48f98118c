/*
 * Registers the purchase history screen with MvvmCross on Android: it pairs the view model with
 * its fragment and says which host activity and layout container show that fragment. Each
 * registration waits in a callback until its container is registered in the IoC provider, so Load
 * can run before those containers exist.
 */
using Android.Runtime;

using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.PurchaseHistory.Droid.Views;
using Caldavex.Module.PurchaseHistory.ViewModels;

using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Views;

using System;
using System.Collections.Generic;

namespace Caldavex.Module.PurchaseHistory.Droid
{
    /// <summary>
    /// Keeps all members from being removed by the Android linker, since the plugin may be reached
    /// only through reflection.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class PurchaseHistoryDroidModule : ILxPlatformModule<PurchaseHistoryModule>, IMvxPlugin
    {
        public void InitializeModule(PurchaseHistoryModule module)
        {
            
        }

        public void Load()
        {
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(() =>
            {
                var viewsContainer = Mvx.IoCProvider.Resolve<IMvxViewsContainer>();
                // Without this entry, navigating to PurchaseHistoryViewModel would find no view to
                // create.
                var viewMap = new Dictionary<Type, Type>() {
                    { typeof(PurchaseHistoryViewModel), typeof(PurchaseHistoryFragment) }
                };
                viewsContainer.AddAll(viewMap);
            });

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(() =>
            {
                var presenter = Mvx.IoCProvider.Resolve<IPresentationAttributeContainer>();
                // The fragment is placed in framelayout_home_fragments inside the activity whose
                // view model is MainMenuFragmentHostViewModel.
                presenter.Register(typeof(PurchaseHistoryViewModel), new MvxFragmentPresentationAttribute()
                {
                    ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
                    FragmentContentId = Resource.Id.framelayout_home_fragments,
                    ViewType = typeof(PurchaseHistoryFragment),
                    ViewModelType = typeof(PurchaseHistoryViewModel)
                });
            });
        }
    }
}
