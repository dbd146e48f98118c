/*
 * Per-format barcode rendering settings: white-pixel drawing, async and cache flags, default size
 * and ZXing encoding options.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace Caldavex.Core.Contexts.Interfaces
{
    public interface IBarCodeGeneratorContext
    {
        bool WriteWhitePixels(BarcodeFormat format);
        bool IsAsync(BarcodeFormat format);
        bool IsCacheable(BarcodeFormat format);
        Size SizeForBarCodeFormat(BarcodeFormat format);
        /// <summary>
        /// Receives the target size as an argument rather than taking it from SizeForBarCodeFormat
        /// itself.
        /// </summary>
        EncodingOptions EncodingOptions(BarcodeFormat format, Size size);
    }
}
