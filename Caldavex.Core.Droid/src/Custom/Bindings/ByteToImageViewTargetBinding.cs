/*
 * Binding for an MvxCachedImageView that decodes a Base64 string into a bitmap and shows it.
 */
using System;
using Caldavex.Core.Droid.Extensions;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class ByteToImageViewTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "ByteToImageView";

        public ByteToImageViewTargetBinding(object target)
            : base(target)
        {
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(
            object target,
            object value)
        {
            var imageView = (FFImageLoading.Cross.MvxCachedImageView)target;
            var image = value != null ? value.ToString() : null;
            if (string.IsNullOrWhiteSpace(image))
            {
                // Null, empty or whitespace values show the view's error placeholder instead.
                imageView.ImagePath = imageView.ErrorPlaceholderImagePath;
                return;
            }

            // A string that is not valid Base64 throws a FormatException, which is not caught
            // here.
            var imageToBytes = Convert.FromBase64String(image);
            var imageToBitmap = imageToBytes.ToBitmap();
            imageView.SetImageBitmap(imageToBitmap);
        }
    }
}
