using Android.App;
using Android.Content;
using Android.Graphics;

namespace Caldavex.Module.SupportService.Droid
{
    /// <summary>
    /// Picking a photo from the phone's gallery and reading the one picked.
    /// </summary>
    public static class ImagePickerHelper
    {
        /// <summary>
        /// A chooser, under the given title, of the apps that hand back an image.
        /// </summary>
        public static Intent GetPickImageIntent(Activity activity, string title)
        {
            var intent = new Intent(Intent.ActionGetContent).SetType("image/*");
            return Intent.CreateChooser(intent, title);
        }

        /// <summary>
        /// The picked image, or null when the pick was cancelled or gave nothing readable.
        /// </summary>
        public static Bitmap GetImageFromResult(Activity activity, Result resultCode, Intent data)
        {
            if (resultCode != Result.Ok || data?.Data == null)
            {
                return null;
            }

            using (var stream = activity.ContentResolver.OpenInputStream(data.Data))
            {
                return BitmapFactory.DecodeStream(stream);
            }
        }
    }
}
