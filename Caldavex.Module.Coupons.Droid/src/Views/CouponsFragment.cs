/*
 * Android fragment listing coupons for ICouponsViewModel: it supplies its layout to BaseFragment
 * and, once the base view setup has run, adds a divider decoration to the list's recycler view.
 */
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Coupons.ViewModels.Interfaces;

namespace Caldavex.Module.Coupons.Droid.Views
{
    [Register("CouponsFragment")]
    public class CouponsFragment : BaseFragment<ICouponsViewModel>
    {
        protected CouponsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CouponsFragment()
        {
        }

        protected override int FragmentId => Resource.Layout.coupons_view;
        protected override void SetView(View view)
        {
            base.SetView(view);
            // The view is looked up as RecyclerEmptyView but held as its RecyclerView base,
            // because adding an item decoration needs only that API.
            RecyclerView recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.coupons_view_recycler_view);

            recyclerView.AddItemDecoration(new SimpleDividerItemDecoration(Activity));
        }
    }
}
