/*
 * Reads and sets the screen brightness of the current top activity's window only, leaving the
 * system-wide setting unchanged.
 */
using Android.Views;
using Caldavex.Core.Services.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Implements
{
    public class BrightnessService: IBrightnessService
    {
        public float GetBrightness()
        {
            var window = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.Window;
            // Android uses a negative value, by default -1, to mean the window follows the user's
            // system brightness; 0 to 1 is a per-window override.
            return window.Attributes.ScreenBrightness;
        }

        public void SetBrightness(float brightness)
        {
            var window = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.Window;
            // Window attribute changes take effect when the attributes are assigned back, so a
            // copy is edited and then set on the window.
            var lp = new WindowManagerLayoutParams();
            lp.CopyFrom(window.Attributes);
            lp.ScreenBrightness = brightness;
            window.Attributes = lp;
        }
    }
}
