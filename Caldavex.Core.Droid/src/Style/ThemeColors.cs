/*
 * Reads three colours from the current theme's custom attributes once, at construction, and
 * exposes them read-only. The cluster renderer uses AccentColor to tint its pins.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Caldavex.Core.Droid.Style.Interfaces;

namespace Caldavex.Core.Droid.Style
{
    public class ThemeColors : IThemeColors
    {
        public Color BackgroundColor { get; }

        public Color PrimaryColor { get; }

        public Color AccentColor { get; }

        public ThemeColors(Context context)
        {
            using (var typedValue = new TypedValue())
            {
                Resources.Theme theme = context.Theme;
                // One TypedValue is reused, with each colour taken from Data right after its own
                // lookup. An attribute the theme does not resolve leaves that colour at its
                // default value.
                if (theme.ResolveAttribute(Resource.Attribute.belsazo_color_background, typedValue, true))
                {
                    BackgroundColor = new Color(typedValue.Data);
                }

                if (theme.ResolveAttribute(Resource.Attribute.belsazo_color_primary_dark, typedValue, true))
                {
                    PrimaryColor = new Color(typedValue.Data);
                }

                if (theme.ResolveAttribute(Resource.Attribute.belsazo_color_accent, typedValue, true))
                {
                    AccentColor = new Color(typedValue.Data);
                }
            }
        }
    }
}
