// Stand-in for ZXing.Net.Mobile (not served here): a camera stand-in whose Scan returns the result the host or a test set in NextResult.
using System;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
	public class MobileBarcodeScanningOptions { }

	public class MobileBarcodeScanner
	{
		// What the next Scan sees, taken once; null means the user cancelled.
		public static Result NextResult { get; set; }

		public bool UseCustomOverlay { get; set; }
		public bool IsTorchOn { get; private set; }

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
}
