/*
 * Code 128 variant of the barcode binding. The base class does all the resolving and drawing, and
 * this subclass only supplies BarcodeFormat.CODE_128.
 */
using Android.Graphics;
using Android.Widget;
using Caldavex.Core.Droid.Custom.Views;
using Caldavex.Core.Droid.Extensions;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.Target;
using ZXing;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class ImageViewBarCode128TargetBinding : BaseImageViewBarCodeTargetBinding
    {
        /// <summary>
        /// Ключ должен быть Уникальным и не включать точки
        /// </summary>
        public const string Key = "BarCode128";

        public ImageViewBarCode128TargetBinding(ImageView imageView) : base(imageView)
        {
        }

        /// <summary>
        /// The base class reads this on every draw and when it asks whether the format is generated
        /// asynchronously.
        /// </summary>
        protected override BarcodeFormat BarCodeFormat => BarcodeFormat.CODE_128;
    }
}
