/*
 * Decides how a merchants view is shown and closed. When the request comes from the merchants page
 * view model, the view becomes a tab inside that page's tab layout and view pager. Any other
 * request shows it as a fragment on the main menu host, added to the back stack. Close relies on
 * that back stack and pops the current top activity's fragment stack.
 */
using System;
using AndroidX.Fragment.App;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Navigation;
using Caldavex.Core.Presenters.Interfaces;
using Caldavex.Module.Merchants.ViewModels;

namespace Caldavex.Module.Merchants.Droid.Facades
{
    public class MerchantsMapPresentationFacade : IPresentationFacade
    {
        public MvxBasePresentationAttribute BuildPresentationAttribute(Type viewType, MvxViewModelRequest request)
        {
            // The tab layout and view pager ids must exist in the layout of the view hosting
            // MerchantsPageViewModel, or the tab placement has nowhere to go.
            if (NavigationHelper.CheckRequestedBy(request, typeof(MerchantsPageViewModel)))
            {
                return new MvxTabLayoutPresentationAttribute
                {
                    TabLayoutResourceId = Resource.Id.merchants_list_tabs,
                    ViewPagerResourceId = Resource.Id.merchants_list_viewpager,
                    ActivityHostViewModelType = typeof(MerchantsPageViewModel)
                };
            }
            return new MvxFragmentPresentationAttribute
            {
                ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel),
                FragmentContentId = 1,
                AddToBackStack = true
            };
        }

        public bool Close(Type viewType, IMvxViewModel toViewModel)
        {
            // Returns false when no top activity resolves or it is not a FragmentActivity, leaving
            // the close to the caller.
            if (Mvx.IoCProvider.TryResolve(out IMvxAndroidCurrentTopActivity topActivity))
            {
                if (topActivity.Activity is FragmentActivity activity)
                {
                    // Pops whatever entry is on top, which matches the fragment added with
                    // AddToBackStack above.
                    activity.SupportFragmentManager.PopBackStack();
                    return true;
                }
            }
            return false;
        }
    }
}
