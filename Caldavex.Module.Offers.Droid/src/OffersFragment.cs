using System;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.Offers.Droid
{
    /// <summary>
    /// The offers list (the guest's home too), with the card's code and the sign-in buttons above
    /// it; pages load as the list nears its end.
    /// </summary>
    [Register(nameof(OffersFragment))]
    public class OffersFragment : BaseFragment<IOffersViewModel>
    {
        protected override int FragmentId => Resource.Layout.offers_view;

        public OffersFragment()
        {
        }

        protected OffersFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetView(View view)
        {
            base.SetView(view);

            // The adapter the layout made gives way to one that asks the items for the next page;
            // the recycler view hands it the items, template and click already bound.
            var offersRecycler = view.FindViewById<RecyclerEmptyView>(Resource.Id.offers_recycler_view);
            offersRecycler.Adapter = new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext);
        }
    }
}
