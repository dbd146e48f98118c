/*
 * Card-management screen that only links the manage-cards view model interface to its layout
 * resource.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileManageCardsFragment")]
    public class ProfileManageCardsFragment : BaseFragment<IProfileManageCardsViewModel>
    {
        public ProfileManageCardsFragment()
        {
        }

        /// <summary>
        /// Runtime constructor for an existing Java instance; it only forwards to the base.
        /// </summary>
        protected ProfileManageCardsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.profile_manage_cards_view;
    }
}
