using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.Droid.Views.Deregistration
{
    /// <summary>
    /// The code that confirms leaving the programme; the whole screen comes from the layout and its
    /// bindings.
    /// </summary>
    [Register("ProfileDeregistrationConfirmCodeFragment")]
    public class ProfileDeregistrationConfirmCodeFragment : BaseFragment<IProfileDeregistrationConfirmCodeViewModel>
    {
        public ProfileDeregistrationConfirmCodeFragment() { }
        protected ProfileDeregistrationConfirmCodeFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override int FragmentId => Resource.Layout.profile_deregistration_confirm_code_view;
    }
}
