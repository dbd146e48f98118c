/*
 * Loads fonts from the app's assets and keeps each loaded Typeface in a static dictionary keyed by
 * asset path. Later requests for the same path reuse the same instance instead of reading the
 * asset again.
 */
using System;
using System.Collections.Generic;
using Caldavex.Core.Droid.Custom;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Text;

namespace Caldavex.Core.Droid.Helpers
{
    public static class TypefaceHelper
    {
        /// <summary>
        /// Shared by all callers for the life of the process; entries are never removed.
        /// </summary>
        private static readonly IDictionary<string, Typeface> Typefaces = new Dictionary<string, Typeface>();

        public static Typeface LoadFromAsset(Context context, string customFont, bool cache = true)
        {
            Typeface typeface = null;
            try
            {
                if (Typefaces.ContainsKey(customFont))
                {
                    typeface = Typefaces[customFont];
                }
                else
                {
                    typeface = Typeface.CreateFromAsset(context.Assets, customFont);
                    Typefaces[customFont] = typeface;
                }
            }
            catch (Exception)
            {
            }

            // Null when loading failed; a failed font is not stored, so the next call tries the
            // asset again. A null font name also ends here, because the dictionary throws on a
            // null key.
            return typeface;
        }
    }
}
