using Android.Content;

namespace Caldavex.Core.Droid.Extensions
{
    public static class ContextExtension
    {
        public static float DpToPx(this Context context, float dp)
        {
            return Converters.DpToPx(context, dp);
        }
    }
}
