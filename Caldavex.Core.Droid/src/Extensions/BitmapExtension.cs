/*
 * Helpers for Android bitmaps: they scale a bitmap by a factor, blur it with a RenderScript
 * intrinsic, and convert it to and from PNG bytes. ToBytes and ToBitmap are inverses, so bytes
 * from one decode with the other.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Renderscripts;
using System.IO;
using AndroidBitmap = Android.Graphics.Bitmap;

namespace Caldavex.Core.Droid.Extensions
{
    public static class BitmapExtension
    {
        public static AndroidBitmap CreateScaledBitmap(this AndroidBitmap bitmap, float scaleFactor)
        {
            Matrix m = new Matrix();
            // Maps the full source rectangle onto one scaled by the same factor on both axes, so
            // the aspect ratio is kept; with factor 0.5 a 200x100 bitmap becomes 100x50. Passing
            // true below turns on filtering while resampling.
            m.SetRectToRect(new RectF(0, 0, bitmap.Width, bitmap.Height), new RectF(0, 0, bitmap.Width * scaleFactor, bitmap.Height * scaleFactor), Matrix.ScaleToFit.Center);
            AndroidBitmap scaledBitmap = AndroidBitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, m, true);
            return scaledBitmap;
        }

        public static AndroidBitmap CreateBlurredImage(this AndroidBitmap originalBitmap, Context context, int radius)
        {
            // The blur intrinsic needs API level 17, so older devices get the caller's original
            // bitmap back unblurred rather than a copy.
            if ((int)Build.VERSION.SdkInt < 17)
            {
                return originalBitmap;
            }

            // The blur result is copied into this copy, so the caller's bitmap is left unchanged.
            AndroidBitmap bitmap = AndroidBitmap.CreateBitmap(originalBitmap);
            RenderScript rs = RenderScript.Create(context);
            Allocation input = Allocation.CreateFromBitmap(
                rs,
                originalBitmap,
                Allocation.MipmapControl.MipmapFull,
                AllocationUsage.Script);
            Allocation output = Allocation.CreateTyped(rs, input.Type);
            ScriptIntrinsicBlur script = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs));
            script.SetInput(input);
            script.SetRadius(radius);
            script.ForEach(output);
            output.CopyTo(bitmap);
            return bitmap;
        }

        public static byte[] ToBytes(this AndroidBitmap bitmap)
        {
            byte[] byteArray = null;
            using (MemoryStream stream = new MemoryStream())
            {
                // PNG is lossless, so the quality argument of 0 does not lower image quality.
                _ = bitmap.Compress(AndroidBitmap.CompressFormat.Png, 0, stream);
                byteArray = stream.ToArray();
            }
            return byteArray;
        }

        public static AndroidBitmap ToBitmap(this byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }

            return BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
        }
    }
}
