/*
 * Maps a boolean selection flag to a background drawable. False gives a transparent drawable; true
 * gives the accent color attribute from the top activity's theme with its alpha forced to 0x66.
 * That color is cached in the converter once a lookup succeeds.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android;
using MvvmCross;

namespace Caldavex.Module.Offers.Droid.Custom;

public class GoodsBackgroundConverter : MvxValueConverter<bool, ColorDrawable>
{
    public const string Key = "GoodsBackgroundConverter";
    private Color _selectionColor;

    protected override ColorDrawable Convert(bool value, Type targetType, object parameter, CultureInfo culture)
    {
        if (!value)
        {
            return new ColorDrawable(Color.Transparent);
        }

        return new ColorDrawable(GetSelectionColor());
    }

    private Color GetSelectionColor()
    {
        // The theme lookup runs only while the cached color still equals Transparent. Once a color
        // is stored, it is returned without touching the activity again.
        if (_selectionColor == Color.Transparent)
        {
            using (var typedValue = new TypedValue())
            {
                // If no activity is on top or the attribute does not resolve, nothing is cached
                // and the field's current value is returned.
                var currentTopActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                if (currentTopActivity != null && currentTopActivity.Theme.ResolveAttribute(Resource.Attribute.belsazo_color_accent, typedValue, resolveRefs : true))
                {
                    // Replacing the alpha with 0x66 (102 of 255, about 40% opacity) keeps the
                    // accent hue but lets the content underneath show through.
                    var matchingColor = new Color(typedValue.Data) { A = 0x66 };
                    _selectionColor = matchingColor;
                }
            }
        }
        return _selectionColor;
    }
}
