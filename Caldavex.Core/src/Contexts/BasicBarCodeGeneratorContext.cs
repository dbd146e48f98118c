/*
 * Supplies default settings for drawing barcodes with ZXing. Every format is reported as async,
 * cacheable and drawn without white pixels. Each member is virtual, so a subclass can change the
 * behaviour for one format and keep the rest.
 */
using System.Drawing;
using Caldavex.Core.Contexts.Interfaces;
using ZXing;
using ZXing.Common;


namespace Caldavex.Core.Contexts
{
  public class BasicBarCodeGeneratorContext : IBarCodeGeneratorContext
  {
    protected const int DefaultBarCodeHeight = 400;
    protected const int DefaultBarCodeWidth = 400;

    public virtual bool IsAsync(BarcodeFormat format)
    {
      return true;
    }

    public virtual bool IsCacheable(BarcodeFormat format)
    {
      return true;
    }

    public virtual EncodingOptions EncodingOptions(BarcodeFormat format, Size size)
    {
      // PureBarcode draws only the bars, with no text under them, and a zero margin leaves no
      // quiet zone around the code.
      return new EncodingOptions
      {
        Height = size.Height,
        Width = size.Width,
        PureBarcode = true,
        Margin = 0
      };
    }

    public virtual Size SizeForBarCodeFormat(BarcodeFormat format)
    {
      switch (format)
      {
        // CODE_128 gets a wide 628x256 frame. QR_CODE and every other format fall through to the
        // square 400x400 default.
        case BarcodeFormat.CODE_128: return new Size(628, 256);
        case BarcodeFormat.QR_CODE:
        default: return new Size(DefaultBarCodeWidth, DefaultBarCodeHeight);
      }
    }

    public virtual bool WriteWhitePixels(BarcodeFormat format)
    {
      return false;
    }
  }
}
