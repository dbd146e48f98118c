/*
 * Tints a ProgressBar with the color the current theme gives for
 * belsazo_indicator_color_progress_bar, but only on API level 21 and below. Every constructor,
 * including the JNI handle one, runs Init. Init resolves the attribute, then applies a SrcIn color
 * filter to the drawable in use: the indeterminate one when Indeterminate is true, otherwise the
 * progress drawable. On later API levels Init changes nothing.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("belsazo.core.droid.BelsazoProgressBar")]
    public class BelsazoProgressBar : ProgressBar
    {
        public BelsazoProgressBar(Context context) : base(context)
        {
            Init();
        }

        public BelsazoProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public BelsazoProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            Init();
        }

        public BelsazoProgressBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
            attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        protected BelsazoProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
            Init();
        }

        void Init()
        {
            var tintColor = Color.Transparent;
            using var currentColorValue = new TypedValue();
            // Passing true resolves references, so Data holds the final color. If the theme lacks
            // the attribute, the tint stays Transparent, and SrcIn with a transparent color draws
            // the drawable invisible.
            if (Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_indicator_color_progress_bar, currentColorValue,
                true))
            {
                tintColor = new Color(currentColorValue.Data);
            }

            if ((int) Build.VERSION.SdkInt <= 21)
            {
                if (Indeterminate)
                {
                    // Mutate gives this bar its own drawable state, so the filter does not spread
                    // to other bars sharing the same drawable from resources. The mutated instance
                    // is assigned back so the bar draws with it. The progress drawable branch
                    // below works the same way.
                    var indeterminateDrawable = IndeterminateDrawable?.Mutate();
                    if (indeterminateDrawable != null)
                    {
                        indeterminateDrawable.SetColorFilter(tintColor, PorterDuff.Mode.SrcIn);
                        IndeterminateDrawable = indeterminateDrawable;
                    }
                }
                else
                {
                    var progressDrawable = ProgressDrawable?.Mutate();
                    if (progressDrawable != null)
                    {
                        progressDrawable.SetColorFilter(tintColor, PorterDuff.Mode.SrcIn);
                        ProgressDrawable = progressDrawable;
                    }
                }
            }
        }
    }
}
