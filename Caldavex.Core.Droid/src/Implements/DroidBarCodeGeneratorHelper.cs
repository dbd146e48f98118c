using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Droid.Interfaces;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using MvvmCross;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

using AGraphics = Android.Graphics;
using ADrawing = System.Drawing;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidBarCodeGeneratorHelper : BarCodeGeneratorHelper, IDroidBarCodeGeneratorHelper
    {
        private const string BarCodePrefix = "barcode://";

        #region fields

        // The loader stores images under names of its own, kept here by alias for later lookups.
        private static readonly ConcurrentDictionary<string, string> savedBarCodes = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The image loader is resolved from IoC on first use, not when the helper is constructed.
        /// </summary>
        private readonly Lazy<IImageLoaderProvider> lazyImageLoaderProvider = new Lazy<IImageLoaderProvider>(() => Mvx.IoCProvider.Resolve<IImageLoaderProvider>());

        #endregion

        #region properties

        protected IImageLoaderProvider ImageLoaderProvider => lazyImageLoaderProvider.Value;

        #endregion

        #region methods

        IBarCodeGeneratorContext IDroidBarCodeGeneratorHelper.BarCodeContext => base.BarCodeContext;

        public AGraphics.Bitmap GenerateBitmap(string content, BarcodeFormat format, ADrawing.Size size)
        {
            // True keeps ZXing's white background; false gives transparent non-bar pixels.
            if (BarCodeContext.WriteWhitePixels(format))
            {
                return GetGenerateBitmap(content, format, size);
            }
            else
            {
                return GetGenerateTransparentBitmap(content, format, size);
            }
        }

        public AGraphics.Bitmap GetGenerateBitmap(string content, BarcodeFormat format, ADrawing.Size size)
        {
            try
            {
                // A default (0x0) size means the caller left it out, so the format's default size
                // is used.
                if (size == default)
                {
                    size = DefaultSizeForBarCodeFormat(format);
                }
                return CreateBarcodeWriter(format, size).Write(content);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            return null;
        }

        public AGraphics.Bitmap GetGenerateTransparentBitmap(string content, BarcodeFormat format, ADrawing.Size size)
        {
            try
            {
                if(size == default)
                {
                    size = DefaultSizeForBarCodeFormat(format);
                }

                BitMatrix encoder = this.CreateBarcodeWriter(format, size).Encode(content);

                // One pixel per matrix cell: set cells become black and all others transparent, so
                // the barcode can sit on any background.
                var bitmap = AGraphics.Bitmap.CreateBitmap(size.Width, size.Height, AGraphics.Bitmap.Config.Argb8888);
                for (int i = 0; i < size.Width; i++)
                {
                    for (int j = 0; j < size.Height; j++)
                    {
                        bitmap.SetPixel(i, j, encoder[i, j] ? AGraphics.Color.Black : AGraphics.Color.Transparent);
                    }

                }
                return bitmap;
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            return null;
        }

        public async Task<AGraphics.Bitmap> GenerateBitmapAsync(string content, BarcodeFormat format, ADrawing.Size size)
        {
            var isCacheable = BarCodeContext.IsCacheable(format);

            if (isCacheable)
            {
                // The cache key is built from the content alone, so a cached image is returned for
                // any size requested with the same content.
                var bitmap = savedBarCodes.TryGetValue(GetAliasBarCode(content), out var saved) ? await ImageLoaderProvider.GetBitmapAsync(saved) : null;
                if (bitmap != null)
                {
                    // A loader result that is not a DroidBitmap yields null here, not a new
                    // render.
                    return (bitmap as DroidBitmap)?.Bitmap;
                }
            }

            // Rendering runs on the thread pool, because the per-pixel loop can be slow for large
            // sizes.
            AGraphics.Bitmap result = await Task.Run(() =>
            {
                return GenerateBitmap(content, format, size);
            });

            if (isCacheable && result != null)
            {
                // The Android bitmap converts implicitly to DroidBitmap, whose Raw bytes are
                // stored. The name the loader returns replaces any earlier one under the same key.
                savedBarCodes[GetAliasBarCode(content)] = await ImageLoaderProvider.SaveOrUpdateBitmapAsync(((DroidBitmap)result).Raw);
            }

            return result;
        }

        private BarcodeWriter CreateBarcodeWriter(BarcodeFormat format, ADrawing.Size size)
        {
            return new BarcodeWriter
            {
                Format = format,
                Options = BarCodeContext.EncodingOptions(format, size)
            };
        }

        private static string GetAliasBarCode(string content)
        {
            return BarCodePrefix + content;
        }

        #endregion
    }
}
