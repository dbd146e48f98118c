/*
 * Looks up a drawable's resource id from its name in the app's own package, returning success as a
 * bool and the id through the out parameter.
 */
using Android.Content;

namespace Caldavex.Core.Droid.Extensions
{
    public class ResourceExtension
    {
        public static bool TryGetDrawableResource(Context context, string drawableString, out int resourceId)
        {
            try
            {
                int resId = context.Resources.GetIdentifier(drawableString, "drawable", context.PackageName);

                // GetIdentifier returns 0 when no drawable has that name, so 0 is treated as not
                // found.
                if (resId != 0)
                {
                    resourceId = resId;
                    return true;
                }
            }
            catch (System.Exception)
            {
            }

            // Reached on a zero id or on any exception; the out value must be assigned on every
            // path, so failure reports 0.
            resourceId = 0;
            return false;
        }
    }
}
