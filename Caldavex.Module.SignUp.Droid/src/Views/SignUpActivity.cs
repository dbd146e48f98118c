using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.Droid.ViewModels;

namespace Caldavex.Module.SignUp.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateVisible | SoftInput.AdjustResize)]
    public class SignUpActivity : BaseFragmentHostActivity<SignUpFragmentHostViewModel>
    {
        protected override int ViewId => Resource.Layout.base_fragment_host_activity;
        protected override FrameLayout ContentView => FindViewById<FrameLayout>(Resource.Id.base_fragment_host_frame_layout);
    }
}
