/*
 * Decides how the intro support screen is presented and how it is closed. A request that comes
 * from the navigation menu shows the intro fragment in the main menu host's content area with no
 * back-stack entry. Any other request targets the same host and container but is added to the back
 * stack. Close undoes that by popping the back stack of the current top activity.
 */
using System;
using AndroidX.Fragment.App;
using Caldavex.Core.Presenters.Interfaces;
using Caldavex.Core.Navigation;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Module.SupportService.Droid.Views;
using Caldavex.Module.SupportService.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.SupportService.Droid.Facades
{
    public class IntroSupportPresentationFacade : IPresentationFacade
    {
        public MvxBasePresentationAttribute BuildPresentationAttribute(Type viewType, MvxViewModelRequest request)
        {
            if (NavigationMenuHelper.RequestedByFromMenu(request))
            {
               return new MvxFragmentPresentationAttribute()
                {
                    ViewType = typeof(IntroSupportServiceFragment),
                    ViewModelType = typeof(IntroSupportServiceViewModel),
                    ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                    FragmentContentId = 1,
                };
            }

            // ViewType and ViewModelType are left unset in this branch. AddToBackStack is what
            // gives Close an entry to pop.
            return new MvxFragmentPresentationAttribute()
            {
                ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                FragmentContentId = 1,
                AddToBackStack = true
            };
        }

        public bool Close(Type viewType, IMvxViewModel toViewModel)
        {
            // Returns false when no top-activity tracker is registered or the top activity is not
            // a FragmentActivity.
            if (Mvx.IoCProvider.TryResolve(out IMvxAndroidCurrentTopActivity currentTopActivity))
            {
                if (currentTopActivity.Activity is FragmentActivity fragmentActivity)
                {
                    // Pops only the most recent back-stack entry, and FragmentManager applies it
                    // asynchronously.
                    fragmentActivity.SupportFragmentManager.PopBackStack();
                    return true;
                }
            }

            return false;
        }
    }
}
