/*
 * Main profile screen, which only points the base fragment at its layout and has no logic of its
 * own.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileFragment")]
    public class ProfileFragment : BaseFragment<IProfileViewModel>
    {
        public ProfileFragment() { }
        protected ProfileFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override int FragmentId => Resource.Layout.profile_view;
    }
}
