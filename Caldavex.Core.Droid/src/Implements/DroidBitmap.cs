/*
 * Wraps an Android Bitmap as the shared IBitmap model, exposing its size, the native bitmap, and a
 * byte encoding through the ToBytes extension.
 */
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models.Interfaces;
using AGraphics = Android.Graphics;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidBitmap : IBitmap
    {
        private readonly AGraphics.Bitmap bitmap;

        public DroidBitmap(AGraphics.Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public int? Height => bitmap.Height;

        public int? Width => bitmap.Width;

        public AGraphics.Bitmap Bitmap => bitmap;

        public byte[] Raw => Bitmap?.ToBytes();

        /// <summary>
        /// A null bitmap converts to null, never to a wrapper around null, so callers can
        /// null-check the result.
        /// </summary>
        public static implicit operator DroidBitmap(AGraphics.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            return new DroidBitmap(bitmap);
        }
    }
}
