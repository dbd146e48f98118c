/*
 * Android activity that hosts the reset-password fragments, locked to portrait, resizing for the
 * soft keyboard and showing it on entry; it names the host layout and the frame that receives
 * fragments.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.ResetPassword.Droid.ViewModels;

namespace Caldavex.Module.ResetPassword.Droid.Views
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateVisible, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ResetPasswordActivity : BaseFragmentHostActivity<ResetPasswordFragmentHostViewModel>
    {
		/// <summary>
		/// FindViewById runs on each read, so this is null until the layout named by ViewId has
		/// been set.
		/// </summary>
		protected override FrameLayout ContentView => FindViewById<FrameLayout>(Resource.Id.reset_password_fragment_host_frame_layout);

		protected override int ViewId => Resource.Layout.reset_password_fragment_host_activity;
    }
}
