/*
 * Registers the about-app screens with MvvmCross on Android. Load only queues two container
 * callbacks, so the view mapping and the presentation rules are added once the views container and
 * the presentation attribute container are registered. The same three view model types appear in
 * both callbacks and must stay in step, each paired with the same fragment type in both places.
 */
using System.Collections.Generic;
using Caldavex.Core.Droid.Presenters;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Modules;
using Caldavex.Module.AboutApp.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace Caldavex.Module.AboutApp.Droid
{
    public class AboutAppDroidModule : ILxPlatformModule<AboutAppModule>, IMvxPlugin
    {
        public void InitializeModule(AboutAppModule module)
        {
        }

        public void Load()
        {
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(() =>
            {
                var mvxViewRepository = Mvx.IoCProvider.Resolve<IMvxViewsContainer>();

                // Keys are view model types and values are the fragment types that display them,
                // and AddAll hands all three pairs to the views container.
                var views = new Dictionary<System.Type, System.Type>
                {
                    { typeof(AboutAppViewModel), typeof(Views.Fragments.AboutAppFragment) },
                    { typeof(AboutAppOfferViewModel), typeof(Views.Fragments.AboutAppOfferFragment) },
                    { typeof(AboutAppPrivacyViewModel), typeof(Views.Fragments.AboutAppPrivacyFragment) },
                };

                mvxViewRepository.AddAll(views);
            });

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(() =>
            {
                var presentationContainer = Mvx.IoCProvider.Resolve<IPresentationAttributeContainer>();

                // The main about screen is placed in content id 1 of the host belonging to
                // MainMenuFragmentHostViewModel, and it does not set AddToBackStack.
                presentationContainer.Register(typeof(AboutAppViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ViewModelType = typeof(AboutAppViewModel),
                        ViewType = typeof(Views.Fragments.AboutAppFragment),
                        ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                        FragmentContentId = 1
                    });

                // Offer and privacy use the same host and content id but set AddToBackStack, so
                // showing either one adds a back stack entry to return from.
                presentationContainer.Register(typeof(AboutAppOfferViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ViewModelType = typeof(AboutAppOfferViewModel),
                        ViewType = typeof(Views.Fragments.AboutAppOfferFragment),
                        ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                        FragmentContentId = 1,
                        AddToBackStack = true
                    });

                presentationContainer.Register(typeof(AboutAppPrivacyViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ViewModelType = typeof(AboutAppPrivacyViewModel),
                        ViewType = typeof(Views.Fragments.AboutAppPrivacyFragment),
                        ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                        FragmentContentId = 1,
                        AddToBackStack = true
                    });
            });
        }
    }
}
