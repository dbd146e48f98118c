/*
 * Caps the height of a RecyclerEmptyView at a density-independent size read from the maxHeightDp
 * styleable attribute; -1, the default, means no cap. Only the two-argument constructor reads the
 * attribute, so views built through the other constructors are uncapped.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using MvvmCross.Binding.Extensions;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using Android.Views;
using View = Android.Views.View;

namespace Caldavex.Core.Droid.Custom.Views.RecyclerViews
{
    [Register("caldavex.ui.android.RecyclerEmptyMaxHeightView")]
    public class RecyclerEmptyMaxHeightView : RecyclerEmptyView
    {
        int maxHeightDp = -1;

        public RecyclerEmptyMaxHeightView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
        }

        public RecyclerEmptyMaxHeightView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TypedArray a =
                context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.caldavex_ui_android_RecyclerEmptyMaxHeightView, 0, 0);

            // The TypedArray is recycled in finally so it is released even if reading fails.
            try
            {
                this.maxHeightDp = a.GetInt(Resource.Styleable.caldavex_ui_android_RecyclerEmptyMaxHeightView_maxHeightDp, -1);
            }
            finally
            {
                a.Recycle();
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (this.maxHeightDp != -1)
            {
                // The parent's height spec is replaced, not combined, with AT_MOST the cap. The
                // list can then be shorter but never taller than the cap, even when the parent
                // offered an exact size.
                heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(DpToPixel(this.maxHeightDp), MeasureSpecMode.AtMost);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        int DpToPixel(float dp)
        {
            // Pixels are dp times DensityDpi/160, truncated toward zero: at 480 dpi a 200 dp cap
            // gives 200 × 3 = 600 px.
            return (int)(dp * ((int)this.Context.Resources.DisplayMetrics.DensityDpi / 160f));
        }

        public RecyclerEmptyMaxHeightView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs,
            defStyle)
        {
        }

        public RecyclerEmptyMaxHeightView(Context context, IAttributeSet attrs, int defStyle,
            IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle, adapter)
        {
        }
    }
}
