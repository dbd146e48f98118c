using Android.Content;
using Android.Util;

namespace Caldavex.Core.Droid.Extensions
{
    public static class Converters
    {
        /// <summary>
        /// Density-independent pixels to the screen's pixels.
        /// </summary>
        public static float DpToPx(Context context, float dp)
        {
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
        }
    }
}
