/*
 * MvvmCross frame control that can lock its size to an aspect ratio. Its settings come only from
 * layout attributes, read once by Init during construction, after which the PostInit hook runs.
 * OnMeasure turns the driving side's size into exact specs for both sides before delegating to the
 * base measure.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Views;
using Java.Lang;

namespace Caldavex.Core.Droid.Custom.Views
{
    /// <summary>
    /// Layout XML must use this registered name, which differs from the C# class name.
    /// </summary>
    [Register("caldavex.ui.android.AspectRatioFrameControl")]
    public class AspectRatioFrameLayout : MvxFrameControl
    {
        private const float DefaultAspectRatio = 1f;
        private const bool DefaultAspectRatioEnabled = true;
        private const int DefaultDominantMeasurement = 0;
        private const int MeasurementHeight = 1;
        private const int MeasurementWidth = 0;

        private float aspectRatio;
        private bool aspectRatioEnabled;
        private int dominantMeasurement;

        public AspectRatioFrameLayout(int templateId, Context context, IAttributeSet attrs) : base(templateId, context, attrs)
        {
            Init(attrs);
        }

        public AspectRatioFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(attrs);
        }

        /// <summary>
        /// The JNI wrapping constructor reads no attributes, so the ratio stays disabled with its
        /// zero defaults.
        /// </summary>
        protected AspectRatioFrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        /// <summary>
        /// Sealed, so derived controls cannot replace this sizing; PostInit is their extension
        /// point.
        /// </summary>
        protected sealed override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (aspectRatioEnabled)
            {
                int width;
                int height;

                // In height mode, height 200 with ratio 1.5 gives width 300; in width mode, width
                // 200 with ratio 1.5 gives height 300. An unknown code throws.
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

        /// <summary>
        /// Called from Init inside the constructor, so an override runs before the derived class's
        /// constructor body.
        /// </summary>
        protected virtual void PostInit(IAttributeSet attrs = null)
        {
        }

        private void Init(IAttributeSet attrs = null)
        {
            if (attrs != null)
            {
                // Each attribute absent from the XML takes its Default constant; the TypedArray is
                // recycled after reading.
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
