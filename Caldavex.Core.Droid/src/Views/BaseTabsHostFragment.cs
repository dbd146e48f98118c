/*
 * Hosts the view model's tabs in a ViewPager inside a fragment. When the view is set, each tab
 * request becomes pager fragment info: the fragment type is looked up from the view model type,
 * and the title comes from the view's tab layout attribute or from the view model. A caching state
 * pager adapter on the child fragment manager shows these fragments, and page selection is
 * reported back by index into TabRequests. When TabsLayoutId is set, a TabLayout is inflated once,
 * added to the toolbar's AppBarLayout on resume and removed on pause. The tab strip is therefore
 * only present while this fragment is in the foreground.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Custom.Listeners;
using Caldavex.Core.ViewModels.Interfaces;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.Tabs;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.ViewPager;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using Activity = Android.App.Activity;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseTabsHostFragment<TViewModel> : BaseFragment<TViewModel>
        where TViewModel : class, IBaseTabsHostViewModel
    {
        /// <summary>
        /// Id of the ViewPager inside this fragment's view. If no view has this id, SetView throws.
        /// </summary>
        protected abstract int ViewPagerId { get; }

        protected BaseTabsHostFragment()
        {
        }

        protected BaseTabsHostFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Null means no tab strip is shown. A non-null id must inflate a TabLayout, because
        /// OnResume casts the inflated view to one.
        /// </summary>
        protected virtual int? TabsLayoutId => null;

        protected virtual int? TabsId => null;

        protected ViewPager ViewPager { get; set; }

        protected TabLayout TabLayout { get; set; }

        protected override void SetView(View view)
        {
            base.SetView(view);

            // Without a view model there are no tab requests, so the pager is left unconfigured
            // and no error is raised.
            if (ViewModel == null)
            {
                return;
            }

            ViewPager = view.FindViewById<ViewPager>(ViewPagerId);

            var viewsContainer = Mvx.IoCProvider.Resolve<IMvxViewsContainer>();

            var tabRequests = ViewModel.TabRequests;
            // A missing pager, a null request list and an empty request list all end in the same
            // exception.
            if (ViewPager == null || tabRequests == null || tabRequests.Count == 0)
            {
                throw new NullReferenceException("Не заданы данные для табов");
            }

            var fragmentInfoList = new List<MvxViewPagerFragmentInfo>();

            foreach (var tabRequest in tabRequests)
            {
                // Looks up the fragment type registered for the tab's view model and reads its tab
                // layout presentation attribute. The attribute's Title takes precedence over the
                // title the view model supplies.
                var tabLayoutAttribute = viewsContainer.GetViewType(tabRequest.ViewModelType)
                                                       .GetCustomAttribute(typeof(MvxTabLayoutPresentationAttribute)) as MvxTabLayoutPresentationAttribute;

                var title = tabLayoutAttribute?.Title ?? ViewModel.GetTitleByTabRequest(tabRequest.ViewModelType);
                var fragmentType = viewsContainer.GetViewType(tabRequest.ViewModelType);
                // The pattern match picks the constructor overload for instance requests, which
                // carries the existing view model instance instead of a plain request.
                if (tabRequest is MvxViewModelInstanceRequest request)
                {
                    fragmentInfoList.Add(new MvxViewPagerFragmentInfo(title, fragmentType.Name, fragmentType, request));
                }
                else
                {
                    fragmentInfoList.Add(new MvxViewPagerFragmentInfo(title, fragmentType.Name, fragmentType, tabRequest));
                }
            }

            // The fragment info list is in the same order as TabRequests. The listener below
            // relies on this order to map a page position to its request.
            ViewPager.Adapter = new MvxCachingFragmentStatePagerAdapter((Android.Content.Context)Activity, ChildFragmentManager, fragmentInfoList);

            ViewPager.AddOnPageChangeListener(new FuncOnPageChangeListener(position =>
                                                                           {
                                                                               if (ViewModel?.TabRequests == null || ViewModel.TabRequests.Count <= position)
                                                                               {
                                                                                   return;
                                                                               }

                                                                               ViewModel.OnTabRequestSelected(ViewModel.TabRequests[position].ViewModelType);
                                                                           }));
        }

        public override void OnResume()
        {
            base.OnResume();
            if (TabsLayoutId != null)
            {
                // The TabLayout goes into the AppBarLayout that is the toolbar's parent. If the
                // toolbar is missing, or its parent is not an AppBarLayout, no tabs are shown.
                if (Activity.FindViewById(Resource.Id.belsazo_toolbar)?.Parent is AppBarLayout appBarLayout)
                {
                    // The TabLayout is inflated only on the first resume and reused afterwards. It
                    // is not attached at inflation because it is added explicitly below.
                    TabLayout ??= (TabLayout)LayoutInflater.Inflate((int)TabsLayoutId, appBarLayout, false);
                    TabLayout.SetupWithViewPager(ViewPager);
                    appBarLayout.AddView(TabLayout);
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // Removing the TabLayout on pause means the next OnResume can add the same instance
            // again. AddView would reject it while it still had a parent.
            if (TabLayout?.Parent is ViewGroup parent)
            {
                parent.RemoveView(TabLayout);
            }
        }

        private void OnPageChangeListenerOnPageSelected(int position)
        {
            if (ViewModel?.TabRequests == null || ViewModel.TabRequests.Count <= position)
            {
                return;
            }

            ViewModel.OnTabRequestSelected(ViewModel.TabRequests[position].ViewModelType);
        }
    }
}
