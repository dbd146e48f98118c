/*
 * Screen for setting a new card that only pairs the set-new-card view model interface with its
 * layout resource; all behaviour is inherited from the base fragment.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Helpers;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core;
using Android.OS;
using Android.Content;
using Android.Webkit;
using Android.Content.PM;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileSetNewCardFragment")]
    public class ProfileSetNewCardFragment : BaseFragment<IProfileSetNewCardViewModel>
    {
        public ProfileSetNewCardFragment()
        {
        }

        /// <summary>
        /// Lets the runtime create a managed wrapper around an existing Java instance.
        /// </summary>
        protected ProfileSetNewCardFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.profile_set_new_card_view;
    }
}
