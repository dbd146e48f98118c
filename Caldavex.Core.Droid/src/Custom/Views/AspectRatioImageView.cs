/*
 * Image view that can force its measured size to a fixed aspect ratio. Unlike the other
 * aspect-ratio views, it applies the Default constants when built without attributes, so it starts
 * square and width-driven. The ratio and the on/off flag can also be changed at runtime through
 * properties that request a new layout pass; the driving side is fixed at construction.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Exception = System.Exception;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("caldavex.ui.android.AspectRatioImageView")]
    public class AspectRatioImageView : ImageView
    {
        private const float DefaultAspectRatio = 1f;
        private const bool DefaultAspectRatioEnabled = true;
        private const int DefaultDominantMeasurement = 0;
        private const int MeasurementHeight = 1;
        private const int MeasurementWidth = 0;

        private float aspectRatio;
        private bool aspectRatioEnabled;
        private int dominantMeasurement;

        /// <summary>
        /// Init takes its no-attribute branch here, so the ratio is enabled at 1 and driven by
        /// width.
        /// </summary>
        public AspectRatioImageView(Context context) : base(context)
        {
            Init();
        }

        public AspectRatioImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(attrs);
        }

        public AspectRatioImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(attrs);
        }

        protected AspectRatioImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        /// <summary>
        /// Requesting layout makes OnMeasure run again with the new ratio. The driving side has no
        /// setter.
        /// </summary>
        public float AspectRatio
        {
            get => aspectRatio;
            set
            {
                aspectRatio = value;
                RequestLayout();
            }
        }

        /// <summary>
        /// Setting this to false makes OnMeasure hand the incoming specs to ImageView untouched.
        /// </summary>
        public bool AspectRatioEnabled
        {
            get => aspectRatioEnabled;
            set
            {
                aspectRatioEnabled = value;
                RequestLayout();
            }
        }

        protected sealed override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (aspectRatioEnabled)
            {
                int width;
                int height;

                // Width 120 with ratio 0.75 gives height 90. In height mode, height 120 with ratio
                // 0.75 gives width 90. Fractions are truncated.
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

                // Both sides become Exactly specs, replacing whatever modes the parent supplied.
                widthMeasureSpec = MeasureSpec.MakeMeasureSpec(width, (MeasureSpecMode)MeasureSpecMode.Exactly);
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(height, (MeasureSpecMode)MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// Runs at the end of Init during construction, before any derived constructor body.
        /// </summary>
        protected virtual void PostInit(IAttributeSet attrs = null)
        {
        }

        private void Init(IAttributeSet attrs = null)
        {
            if (attrs != null)
            {
                TypedArray attributes = Context.ObtainStyledAttributes(attrs, Resource.Styleable.AspectRatio);
                aspectRatio = attributes.GetFloat(Resource.Styleable.AspectRatio_aspectRatio, DefaultAspectRatio);
                aspectRatioEnabled = attributes.GetBoolean(Resource.Styleable.AspectRatio_aspectRatioEnabled, DefaultAspectRatioEnabled);
                dominantMeasurement = attributes.GetInt(Resource.Styleable.AspectRatio_dominantMeasurement, DefaultDominantMeasurement);
                attributes.Recycle();
            }
            else
            {
                aspectRatioEnabled = DefaultAspectRatioEnabled;
                aspectRatio = DefaultAspectRatio;
                dominantMeasurement = DefaultDominantMeasurement;
            }

            PostInit(attrs);
        }
    }
}
