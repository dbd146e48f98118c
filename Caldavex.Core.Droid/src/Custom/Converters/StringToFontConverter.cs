/*
 * Turns a font name into a Typeface loaded from the app's assets. The name is first normalized to
 * the font folder and the .ttf extension. Each loaded Typeface is kept in a static cache that all
 * instances share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Caldavex.Core.Extensions;
using MvvmCross.Converters;

namespace Caldavex.Core.Droid.Custom.Converters
{
    public class StringToFontConverter : MvxValueConverter<string, Typeface>
    {
        public const string Key = nameof(StringToFontConverter);

        private static IDictionary<string, Typeface> cache;

        /// <summary>
        /// The dictionary is created on first use.
        /// </summary>
        private static IDictionary<string, Typeface> Cache => cache ?? (cache = new Dictionary<string, Typeface>());

        protected override Typeface Convert(string fontName, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The two checks are independent: "Roboto" becomes "font/Roboto.ttf", and
                // "font/Roboto.ttf" is left as it is.
                if (!fontName.StartsWith("font/"))
                    fontName = "font/" + fontName;
                if (!fontName.EndsWith(".ttf"))
                    fontName += ".ttf";

                // The normalized name is the cache key, so "Roboto" and "font/Roboto" share one
                // entry.
                if (!Cache.ContainsKey(fontName))
                    Cache[fontName] = Typeface.CreateFromAsset(Application.Context.Assets, fontName);

                return Cache[fontName];
            }
            catch (Exception)
            {
                // A null name or a missing asset falls back to the default typeface. Nothing is
                // cached in that case, so the load is tried again next time.
                return Typeface.Default;
            }
        }
    }
}
