using System.Drawing;
using System.Threading.Tasks;
using ZXing;

namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
    /// Both methods return encoded image bytes; a default Size leaves the size choice to the
    /// implementation.
    /// </summary>
    public interface IBarCodeGeneratorHelper
    {
        /// <summary>
        /// Генерирует raw картинку с qr кодом без кеширования
        /// </summary>
        /// <param name="content">Контент.</param>
        /// <param name="format">Формат</param>
        /// <param name="size">Размер</param>
        /// <returns>Байты рисунка</returns>
        byte[] GenerateRaw(string content, BarcodeFormat format, Size size = default);

        /// <summary>
        /// Генерирует raw картинку с qr кодом
        /// </summary>
        /// <param name="content">Контент.</param>
        /// <param name="format">Формат</param>
        /// <param name="size">Размер</param>
        /// <returns>Байты рисунка</returns>
        Task<byte[]> GenerateRawAsync(string content, BarcodeFormat format, Size size = default);
    }
}
