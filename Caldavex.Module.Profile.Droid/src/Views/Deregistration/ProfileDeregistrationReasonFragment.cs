using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.Droid.Views.Deregistration
{
    /// <summary>
    /// The reason for leaving the programme and the request for its code; the whole screen comes
    /// from the layout and its bindings.
    /// </summary>
    [Register("ProfileDeregistrationReasonFragment")]
    public class ProfileDeregistrationReasonFragment : BaseFragment<IProfileDeregistrationReasonViewModel>
    {
        public ProfileDeregistrationReasonFragment() { }
        protected ProfileDeregistrationReasonFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override int FragmentId => Resource.Layout.profile_deregistration_reason_view;
    }
}
