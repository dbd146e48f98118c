/*
 * Binds an image path string to an ImageView and hands the work to the AttachImage extension
 * through an ImageModel. A string becomes an ImageModel when it is passed on, null becomes
 * ImageModel.Empty, and a value of any other type matches no case and leaves the view as it was.
 */
using System;
using Android.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models;
using MvvmCross.Binding;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    /// <summary>
    /// Ключ должен быть Уникальным и не включать точки
    /// </summary>
    public sealed class ImageViewImageSourceTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "ImageSource";

        public ImageViewImageSourceTargetBinding(ImageView imageView) : base(imageView)
        {
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            try
            {
                switch (value)
                {
                    case string imagePath:
                        // The string argument goes to an ImageModel parameter, so an implicit
                        // conversion from string to ImageModel applies here.
                        SetImageBitmap((ImageView)target, imagePath);
                        break;

                    case null:
                        // Null maps to the empty model instead of being skipped, so clearing the
                        // bound property still reaches AttachImage.
                        SetImageBitmap((ImageView)target, ImageModel.Empty);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetImageBitmap(ImageView imageView, ImageModel imageModel)
        {
            imageView.AttachImage(imageModel);
        }
    }
}
