using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Interfaces;

namespace Caldavex.Module.Offers.Droid
{
    /// <summary>
    /// Pager of the active and coming offers tabs; the tab strip moves into the toolbar while shown.
    /// </summary>
    [Register(nameof(OffersViewPagerFragment))]
    public class OffersViewPagerFragment : BaseTabsHostFragment<IOffersPageViewModel>
    {
        protected override int FragmentId => Resource.Layout.offer_viewpager_view;
        protected override int ViewPagerId => Resource.Id.offers_view_pager;
        protected override int? TabsId => Resource.Id.offers_tab_layout;
        protected override int? TabsLayoutId => Resource.Layout._merge_offers_tab_layout;

        public OffersViewPagerFragment()
        {
        }

        protected OffersViewPagerFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
