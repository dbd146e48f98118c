/*
 * Android view for AcceptPersonalOffersViewModel: MvxViewFor ties the fragment to that view model,
 * Register gives it a fixed Java name, and FragmentId supplies the layout resource the base
 * fragment uses.
 */
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Goods;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;

namespace Caldavex.Module.Offers.Droid.Views.Goods
{
    [Register("AcceptPersonalFragment")]
    [MvxViewFor(typeof(AcceptPersonalOffersViewModel))]
    public class AcceptPersonalFragment : BaseFragment<IAcceptPersonalOffersViewModel>
    {
        protected override int FragmentId => Resource.Layout.accept_personal_offers_view;

        public AcceptPersonalFragment()
        {
        }

        /// <summary>
        /// JNI constructor used when the Android runtime creates a managed wrapper for an existing
        /// Java object.
        /// </summary>
        protected AcceptPersonalFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
