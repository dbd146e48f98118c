using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace Caldavex.Core.Droid.Extensions
{
    public static class ActivityExtension
    {
        /// <summary>
        /// Hides the soft keyboard; true when it was shown.
        /// </summary>
        public static bool HideKeyboard(this Activity activity)
        {
            var view = activity.CurrentFocus ?? activity.Window.DecorView;
            var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            return inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }
    }
}
