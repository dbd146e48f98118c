/*
 * Turns a bound string into a barcode image on an ImageView, and each subclass chooses the barcode
 * format. MvvmCross calls SetValueImpl with every new value. An empty value clears the image.
 * Otherwise SetImageBitmap resolves the generator helper from the IoC container, caches it in a
 * field, and draws the bitmap either directly or through an awaited call, depending on what the
 * generator's context reports for the format.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Caldavex.Core.Droid.Interfaces;
using MvvmCross;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.Target;
using ZXing;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    /// <summary>
    /// Биндинг для получения штрих-кода в заданном формате, из входящего текста
    /// </summary>
    public abstract class BaseImageViewBarCodeTargetBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Resolved on the first non-empty value and reused for every later value of this binding
        /// instance.
        /// </summary>
        private IDroidBarCodeGeneratorHelper barCodeGenerator;

        public BaseImageViewBarCodeTargetBinding(ImageView imageView) : base(imageView)
        {
        }

        protected abstract BarcodeFormat BarCodeFormat { get; }

        public override MvvmCross.Binding.MvxBindingMode DefaultMode => MvvmCross.Binding.MvxBindingMode.OneWay;

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            try
            {
                // A non-string value throws InvalidCastException, and the catch below rethrows it
                // unchanged.
                var content = (string)value;
                // Null or empty text shows the transparent color resource instead of a barcode, so
                // a code drawn for an earlier value disappears.
                if (string.IsNullOrEmpty(content))
                {
                    (target as ImageView).SetImageResource(Android.Resource.Color.Transparent);
                    return;
                }

                SetImageBitmap((ImageView)target, content);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetImageBitmap(ImageView imageView, string content)
        {
            // TryResolve fills the field only when it succeeds, so without a registered helper
            // every non-empty value fails with this exception.
            if (barCodeGenerator == null &&
                    !Mvx.IoCProvider.TryResolve(out barCodeGenerator))
            {
                throw new NullReferenceException("not found barCodeGeneratorHelper");
            }

            // The generator's context decides for each format whether drawing goes through the
            // asynchronous path.
            if (barCodeGenerator.BarCodeContext.IsAsync(BarCodeFormat))
            {
                SetImageBitmapAsync(imageView, content);
                return;
            }

            imageView.SetImageBitmap(string.IsNullOrEmpty(content) ? null : 
                        barCodeGenerator.GenerateBitmap(content, BarCodeFormat));
        }

        /// <summary>
        /// Its caller does not await it, so SetValueImpl returns before the bitmap exists and the
        /// ImageView is updated once generation finishes.
        /// </summary>
        private async void SetImageBitmapAsync(ImageView imageView, string content)
        {
            imageView.SetImageBitmap(string.IsNullOrEmpty(content) ? null :
                                        await barCodeGenerator.GenerateBitmapAsync(content, BarCodeFormat));
        }
    }
}
