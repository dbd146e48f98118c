/*
 * Generates QR codes at a fixed size, 400x400 by default, with no margin and no text. They come
 * back as an Android Bitmap or as PNG bytes with transparent background pixels. The async variants
 * run the same work on the thread pool. On failure, each method reports the exception through
 * App.SendException and returns null.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

namespace Caldavex.Core.Droid.Implements
{
    public class QrCodeGenerator
    {
        const int DefaultQrCodeHeight = 400;
        const int DefaultQrCodeWidth = 400;

        int qrCodeWidth;
        int qrCodeHeight;

        public QrCodeGenerator() : this(DefaultQrCodeWidth, DefaultQrCodeHeight) { }

        public QrCodeGenerator(int qrCodeWidth, int qrCodeHeight)
        {
            this.qrCodeWidth = qrCodeWidth;
            this.qrCodeHeight = qrCodeHeight;
        }

        public Bitmap GenerateBitmap(string content)
        {
            try
            {
                return CreateBarcodeWriter().Write(content);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            return null;
        }

        private BarcodeWriter CreateBarcodeWriter()
        {
            return new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Height = qrCodeHeight,
                    Width = qrCodeWidth,
                    PureBarcode = true,
                    Margin = 0
                }
            };
        }

        public byte[] GenerateByteArray(string content)
        {
           
            try
            {
                BitMatrix encoder = this.CreateBarcodeWriter().Encode(content);

                // Disposed after the PNG bytes are copied out, so the native bitmap memory is
                // freed before returning.
                using (var bitmap = Bitmap.CreateBitmap(qrCodeWidth, qrCodeHeight, Bitmap.Config.Argb8888))
                {
                    for (int i = 0; i < qrCodeWidth; i++)
                    {
                        for (int j = 0; j < qrCodeHeight; j++)
                        {
                            // Unset cells are transparent; this is what separates the byte output
                            // from GenerateBitmap's white background.
                            bitmap.SetPixel(i, j, encoder[i, j] ? Color.Black : Color.Transparent);
                        }

                    }
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // PNG is lossless, so Android ignores the quality argument of 0 here.
                        bitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                        return stream.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            return null;
        }

        public Task<Bitmap> GenerateBitmapAsync(string content)
        {
            return Task.Run(() =>
            {
                return this.GenerateBitmap(content);
            });
        }

        public Task<byte[]> GenerateByteArrayAsync(string content)
        {
            return Task.Run(() =>
            {
                return this.GenerateByteArray(content);
            });
        }
    }
}
