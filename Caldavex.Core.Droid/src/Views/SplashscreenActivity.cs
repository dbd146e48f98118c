/*
 * Full-screen portrait splash screen that shows an image chosen by the view model. OnCreate
 * removes the title, lets the base activity run, goes full screen and shows the image for
 * ViewModel.CurrentCell. That image comes from a cached PNG when one exists, otherwise from the
 * cell's placeholder drawable. OnCreate then saves the TimeOfDayCells images into the cache
 * directory on a background task, so the files LoadImage looks for can be there on a later launch.
 * Fade transitions are applied on pause and resume.
 */
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Caldavex.Core.Helpers;
using Caldavex.Core.ViewModels.Screens;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Droid.Views
{
    [Activity(Theme = "@style/AppTheme.Primary.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleTask)]
    [MvxViewFor(typeof(SplashscreenViewModel))]
    public class SplashscreenActivity : BaseActivity<SplashscreenViewModel>
    {
        protected override int ViewId => Resource.Layout.splash_activity;
        protected virtual int ImageViewId => Resource.Id.imageView;

        protected override void OnCreate(Bundle bundle)
        {
            // Requested before base.OnCreate, because Android rejects window feature requests once
            // content has been set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            FindViewById<ImageView>(ImageViewId).SetImageBitmap(LoadImage(ViewModel.CurrentCell));

            // Not awaited; the current launch has already used whatever was in the cache.
            Task.Run(() => SplashScreenHelper.SaveImages(ViewModel.TimeOfDayCells, CacheDir.Path));
        }

        private Bitmap LoadImage(TimeOfDayCell image)
        {
            // The cache file name comes from the cell ID; ID 3 gives splashcreen_3.png in
            // CacheDir.
            var path = System.IO.Path.Combine(CacheDir.Path, $"splashcreen_{image.ID}.png");
            if (!File.Exists(path))
            {
                // Without a cached file, the placeholder drawable name is resolved at run time.
                var resId = Resources.GetIdentifier(image.Image.Placeholder, "drawable", this.PackageName);
                return BitmapFactory.DecodeResource(Resources, resId);
            }
            else
            {
                return BitmapFactory.DecodeFile(path);
            }
        }

        public override void OverridePendingTransition(int enterAnim = global::Android.Resource.Animation.FadeIn, int exitAnim = global::Android.Resource.Animation.FadeOut)
        {
            base.OverridePendingTransition(enterAnim, exitAnim);
        }
        protected override void OnPause()
        {
            base.OnPause();
            OverridePendingTransition(global::Android.Resource.Animation.FadeIn, global::Android.Resource.Animation.FadeOut);
        }
        protected override void OnResume()
        {
            base.OnResume();
            OverridePendingTransition(global::Android.Resource.Animation.FadeIn, global::Android.Resource.Animation.FadeOut);
        }
    }
}
