/*
 * Opens the Android share chooser with a plain-text message, and uses the title as the chooser
 * heading.
 */
using Android.App;
using AndroidX.Core.App;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Implements
{
    public class ShareContentHelper : IShareContentHelper
    {
        /// <summary>
        /// Looked up on every call, so the chooser always starts from whichever activity is
        /// currently on top.
        /// </summary>
        private static Activity TopActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;

        public void ShareMessage(string message, string title)
        {
            ShareCompat.IntentBuilder.From(TopActivity)
                .SetText(message)
                .SetType("text/plain")
                .SetChooserTitle(title)
                .StartChooser();
        }
    }
}
