// Stand-in for ZXing.Net.Mobile (not served here): a camera stand-in whose Scan returns the result the host or a test set in NextResult, and the Android barcode writer that renders into a bitmap.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Views;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
	public delegate CameraResolution CameraResolutionSelectorDelegate(List<CameraResolution> availableResolutions);

	public class CameraResolution
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public class MobileBarcodeScanningOptions
	{
		public List<BarcodeFormat> PossibleFormats { get; set; }
		public CameraResolutionSelectorDelegate CameraResolutionSelector { get; set; }
	}

	public class MobileBarcodeScanner
	{
		// What the next Scan sees, taken once; null means the user cancelled.
		public static Result NextResult { get; set; }

		public bool UseCustomOverlay { get; set; }
		public View CustomOverlay { get; set; }
		public bool IsTorchOn { get; private set; }

		// No camera to set up here.
		public static void Initialize(Application app) { }

		public Task<Result> Scan(MobileBarcodeScanningOptions options = null)
		{
			var result = NextResult;
			NextResult = null;
			Console.WriteLine($"[Scanner] {(result == null ? "cancelled" : result.BarcodeFormat + ": " + result.Text)}");
			return Task.FromResult(result);
		}

		public void ToggleTorch() => IsTorchOn = !IsTorchOn;

		public void AutoFocus() { }
	}

	public class BarcodeWriter : BarcodeWriter<Bitmap>
	{
		public BarcodeWriter() => Renderer = new BitmapRenderer();
	}

	// Set modules black, the rest white, one pixel each.
	class BitmapRenderer : IBarcodeRenderer<Bitmap>
	{
		public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

		public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
		{
			var bitmap = Bitmap.CreateBitmap(matrix.Width, matrix.Height, Bitmap.Config.Argb8888);
			for (var y = 0; y < matrix.Height; y++)
				for (var x = 0; x < matrix.Width; x++)
					bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
			return bitmap;
		}
	}
}
