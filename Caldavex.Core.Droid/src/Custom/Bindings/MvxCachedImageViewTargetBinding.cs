/*
 * Binding that sets an MvxCachedImageView's image path from the string form of the bound value.
 */
using System;
using FFImageLoading.Cross;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class MvxCachedImageViewTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "MvxCachedImageViewTargetBinding";

        public MvxCachedImageViewTargetBinding(object target)
            : base(target)
        {
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(
            object target,
            object value)
        {
            try
            {
                var imageView = (MvxCachedImageView)target;
                var image = value != null ? value.ToString() : null;
                // Null, empty or whitespace values show the error placeholder path instead.
                if (string.IsNullOrWhiteSpace(image))
                {
                    imageView.ImagePath = imageView.ErrorPlaceholderImagePath;
                    return;
                }

                // A non-string value is passed as the result of its ToString.
                imageView.ImagePath = image;
            }
            catch (Exception)
            {
                // Any exception thrown while setting the path is swallowed, so a failed update
                // does not reach the binding engine.
                return;
            }
        }
    }
}
