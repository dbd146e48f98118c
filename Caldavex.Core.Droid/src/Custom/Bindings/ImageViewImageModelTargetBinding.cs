/*
 * One-way binding that shows an ImageModel in an ImageView through the AttachImage extension.
 */
using System;
using Android.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public sealed class ImageViewImageModelTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "ImageModel";

        public ImageViewImageModelTargetBinding(ImageView imageView)
            : base(imageView)
        {
        }

        public override MvvmCross.Binding.MvxBindingMode DefaultMode
        {
            get { return MvvmCross.Binding.MvxBindingMode.OneWay; }
        }

        /// <summary>
        /// Declares ImageModel as the target type, unlike the string-based drawable bindings.
        /// </summary>
        public override System.Type TargetType
        {
            get { return typeof(ImageModel); }
        }


        protected override void SetValueImpl(object target, object value)
        {
            try
            {
                // Only ImageModel values are applied; null and other types leave the image as it
                // is.
                if (value is ImageModel imageModel)
                {
                    SetImageBitmap((ImageView)target, imageModel);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetImageBitmap(ImageView imageView, ImageModel imageModel)
        {
            // Loading the model into the view is left entirely to AttachImage.
            imageView.AttachImage(imageModel);
        }
    }
}
