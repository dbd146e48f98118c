/*
 * Card view that can lock its size to an aspect ratio. The ratio, an on/off flag and which side
 * drives the size are read once from layout attributes in Init, and then the PostInit hook runs.
 * OnMeasure keeps the driving side's size, derives the other side from the ratio, and passes exact
 * specs for both to CardView.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.CardView.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Caldavex.Core.Droid.Custom.Views
{
    /// <summary>
    /// Layout XML inflates this view through the registered Java name.
    /// </summary>
    [Register("caldavex.ui.android.AspectRatioCardView")]
    public class AspectRatioCardView : CardView
    {
        private const float DefaultAspectRatio = 1f;
        private const bool DefaultAspectRatioEnabled = true;
        /// <summary>
        /// Dominant measurement codes are 0, where the width drives the height, and 1, the reverse.
        /// The default is width-driven.
        /// </summary>
        private const int DefaultDominantMeasurement = 0;
        private const int MeasurementHeight = 1;
        private const int MeasurementWidth = 0;

        private float aspectRatio;
        private bool aspectRatioEnabled;
        private int dominantMeasurement;

        /// <summary>
        /// No attributes are read here, so the fields keep their zero defaults: ratio 0, ratio
        /// disabled and width dominant. OnMeasure then passes the specs through unchanged.
        /// </summary>
        public AspectRatioCardView(Context context) : base(context)
        {
            Init();
        }

        public AspectRatioCardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(attrs);
        }

        public AspectRatioCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(attrs);
        }

        protected AspectRatioCardView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        protected sealed override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (aspectRatioEnabled)
            {
                int width;
                int height;

                // The ratio multiplies the driving side. Width 300 with ratio 0.5 gives height
                // 150, while in height mode height 300 with ratio 0.5 gives width 150. The cast
                // truncates, so 301 * 0.5 yields 150. Any code other than 0 or 1 throws here, at
                // measure time.
                switch (dominantMeasurement)
                {
                    case MeasurementWidth:
                        width = MeasureSpec.GetSize(widthMeasureSpec);
                        height = (int)(width * aspectRatio);
                        break;
                    case MeasurementHeight:
                        height = MeasureSpec.GetSize(heightMeasureSpec);
                        width = (int)(height * aspectRatio);
                        break;
                    default:
                        throw new IllegalStateException($"Unknown measurement with ID {dominantMeasurement.ToString()}");
                }

                widthMeasureSpec = MeasureSpec.MakeMeasureSpec(width, (MeasureSpecMode)MeasureSpecMode.Exactly);
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(height, (MeasureSpecMode)MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void PostInit(IAttributeSet attrs = null)
        {
        }

        private void Init(IAttributeSet attrs = null)
        {
            if (attrs != null)
            {
                // Values missing from the XML fall back to the Default constants. The TypedArray
                // is recycled once all three have been copied out.
                var attributes = Context?.ObtainStyledAttributes(attrs, Resource.Styleable.AspectRatio);
                aspectRatio = attributes.GetFloat(Resource.Styleable.AspectRatio_aspectRatio, DefaultAspectRatio);
                aspectRatioEnabled = attributes.GetBoolean(Resource.Styleable.AspectRatio_aspectRatioEnabled, DefaultAspectRatioEnabled);
                dominantMeasurement = attributes.GetInt(Resource.Styleable.AspectRatio_dominantMeasurement, DefaultDominantMeasurement);
                attributes.Recycle();
            }

            PostInit(attrs);
        }
    }
}
