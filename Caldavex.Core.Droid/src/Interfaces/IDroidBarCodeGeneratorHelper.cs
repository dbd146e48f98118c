/*
 * Android barcode helper contract that adds bitmap generation, both synchronous and asynchronous,
 * for a content string in a ZXing format.
 */
using System.Threading.Tasks;
using Android.Graphics;
using Caldavex.Core.Contexts.Interfaces;
using ZXing;

namespace Caldavex.Core.Droid.Interfaces
{
    public interface IDroidBarCodeGeneratorHelper: Caldavex.Core.Helpers.Interfaces.IBarCodeGeneratorHelper
    {
        /// <summary>
        /// A default size leaves the dimensions to the implementation.
        /// </summary>
        Bitmap GenerateBitmap(
            string content,
            BarcodeFormat format,
            System.Drawing.Size size = default);

        Task<Bitmap> GenerateBitmapAsync(
            string content,
            BarcodeFormat format,
            System.Drawing.Size size = default);

        IBarCodeGeneratorContext BarCodeContext { get; }
    }
}
