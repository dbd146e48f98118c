/*
 * Maps an image model's Source or Placeholder name to a drawable resource id, and gives null for
 * names that ResourceExtension cannot resolve.
 */
using Android.Content;
using Caldavex.Core.Models;

namespace Caldavex.Core.Droid.Extensions
{
    public static class ImageModelExtension
    {
        public static int? ToResourceId(this ImageModel imageModel, Context context)
        {
            if (!ResourceExtension.TryGetDrawableResource(context, imageModel.Source, out int resId))
            {
                // The default of int? is null, so callers can tell a missing drawable apart from a
                // valid id.
                return default;
            }
            return resId;
        }

        public static int? GetPlaceholderResourceId(this ImageModel imageModel, Context context)
        {
            if (!ResourceExtension.TryGetDrawableResource(context, imageModel.Placeholder, out int resId))
            {
                return default;
            }

            return resId;
        }
    }

}
