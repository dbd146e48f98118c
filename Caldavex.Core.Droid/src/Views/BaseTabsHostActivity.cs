/*
 * When the activity is created with no saved state, asks the view model to show its tabs. It then
 * finds the first ViewPager anywhere under the content view and reports each selected page to the
 * view model. Page positions map to TabRequests by index, so position 2 selects
 * TabRequests[2].ViewModelType. A position past the end of the list, or a null list, is ignored.
 */
using System.Linq;
using Android.OS;
using Android.Runtime;
using Caldavex.Core.Droid.Custom.Listeners;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using AndroidX.ViewPager.Widget;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseTabsHostActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : class, IBaseTabsHostViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //При пересоздании активити не нужно заново подтягивать вью модели во фрагменты
            if (bundle == null)
            {
                // On recreation the tabs are not set up again, so ShowTabs is
                // never called twice.
                ViewModel?.ShowTabs();
            }

            // Tries the activity's content view first and the decor view's content view second. If
            // neither is a ViewGroup, rootLayout is null and no listener is added.
            var rootLayout = FindViewById(Android.Resource.Id.Content) as Android.Views.ViewGroup ??
                             Window.DecorView.FindViewById(Android.Resource.Id.Content) as Android.Views.ViewGroup;

            // Only the first ViewPager found is wired; any other pager under the same root gets no
            // listener.
            var viewPagers = rootLayout?.GetViewsByType<ViewPager>()?.FirstOrDefault();
            viewPagers?.AddOnPageChangeListener(new FuncOnPageChangeListener(position =>
                                {
                                    if (ViewModel?.TabRequests == null || ViewModel.TabRequests.Count <= position)
                                    {
                                        return;
                                    }

                                    ViewModel.OnTabRequestSelected(ViewModel.TabRequests[position].ViewModelType);
                                }));
        }
    }
}
