/*
 * Card-replacement screen that only links the replace-card view model interface to its layout
 * resource.
 */
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;

namespace Caldavex.Module.Profile.Droid.Views
{
    public class ProfileReplaceCardFragment: BaseFragment<IProfileReplaceCardViewModel>
    {
        public ProfileReplaceCardFragment()
        {
        }

        /// <summary>
        /// Runtime constructor used when wrapping an existing Java object; it forwards the handle
        /// to the base.
        /// </summary>
        protected ProfileReplaceCardFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.profile_replace_card_view;
    }
}
