using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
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

        // A screen shown in one of the main frames takes the place of the screens in the others, as a replace in one frame
        // would (a pop of its back stack entry brings them back).
        public override void OnBeforeFragmentChanging(FragmentTransaction ft, Fragment fragment, MvvmCross.Platforms.Android.Presenters.Attributes.MvxFragmentPresentationAttribute attribute)
        {
            base.OnBeforeFragmentChanging(ft, fragment, attribute);
            var frames = new[] { ContentId, Resource.Id.framelayout_home_fragments, Resource.Id.content_frame };
            if (frames.Contains(attribute.FragmentContentId))
                foreach (var shown in SupportFragmentManager.Fragments.Where(f => f.Id != attribute.FragmentContentId && frames.Contains(f.Id)))
                    ft.Remove(shown);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ViewModel.ShowMenuViewModel();
        }
    }
}
