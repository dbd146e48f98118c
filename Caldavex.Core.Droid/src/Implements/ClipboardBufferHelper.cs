/*
 * Reads and writes plain text on the system clipboard through the ClipboardManager of the top
 * activity.
 */
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;
using AContent = Android.Content;
using Android.App;

namespace Caldavex.Core.Droid.Implements
{
    public class ClipboardBufferHelper : IClipboardBufferHelper
    {
        private static Activity topActivity;
        /// <summary>
        /// Resolved once and kept in a static field, so later calls keep using the first activity
        /// found.
        /// </summary>
        private static Activity TopActivity => topActivity ?? (topActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity);


        public void SetText(string text)
        {
            var clipboardManager = (AContent.ClipboardManager)TopActivity.GetSystemService(AContent.Context.ClipboardService);
            var clip = AContent.ClipData.NewPlainText("text", text);
            clipboardManager.PrimaryClip = clip;
        }

        public string GetText()
        {
            AContent.ClipboardManager clipboardManager = (AContent.ClipboardManager)TopActivity.GetSystemService(AContent.Context.ClipboardService);
            if (clipboardManager.HasPrimaryClip)
            {
                // Only the first clip item is read; with no primary clip the result is an empty
                // string, not null.
                return clipboardManager.PrimaryClip.GetItemAt(0).Text;
            }
            return string.Empty;
        }
    }
}
