/*
 * Profile email screen, which only supplies its layout to the base fragment and has no logic of
 * its own.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileEmailFragment")]
    public class ProfileEmailFragment : BaseFragment<IProfileEmailViewModel>
    {
        public ProfileEmailFragment() { }
        protected ProfileEmailFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Layout inflated by the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.profile_contact_change_email_view;
    }
}
