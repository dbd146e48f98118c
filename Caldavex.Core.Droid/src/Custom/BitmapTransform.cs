using Android.Graphics;
using Square.Picasso;

namespace Caldavex.Core.Droid.Custom
{
    /// <summary>
    /// The transformation every loaded image goes through: the image is used as it was decoded.
    /// </summary>
    public class BitmapTransform : Java.Lang.Object, ITransformation
    {
        public string Key => nameof(BitmapTransform);

        public Bitmap Transform(Bitmap source)
        {
            return source;
        }
    }
}
