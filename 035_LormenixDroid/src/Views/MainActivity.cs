using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Views;

namespace Lormenix.Droid.Views
{
    /// <summary>
    /// The main screen: the modules' screens show in its content frame, the side menu in its drawer.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.Primary.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class MainActivity : BaseMenuFragmentHostActivity<MainMenuFragmentHostViewModel>
    {
        protected override int ViewId => Resource.Layout.main_activity;

        protected override FrameLayout ContentView => FindViewById<FrameLayout>(Resource.Id.main_content_frame);

        protected override DrawerLayout DrawerLayout => FindViewById<DrawerLayout>(Resource.Id.main_DrawerLayout);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ViewModel.ShowMenuViewModel();
        }
    }
}
