/*
 * Configures a ZXing.Mobile scan: flash state, prompt text, accepted formats, an optional custom
 * overlay and scanning options, a native scan call and post-processing of the decoded text.
 * Implementations must also be disposed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZXing;
using ZXing.Mobile;

namespace Caldavex.Core.Contexts.Interfaces
{
    public interface IBarCodeScannerContext : IDisposable
    {
        bool FlashToggle { get; set; }

        string DescriptionText { get; }

        List<BarcodeFormat> Formats { get; }

        void SetScanner(MobileBarcodeScanner scanner);

        Task<Result> ScanNative(MobileBarcodeScanner scanner);

        string CalculateResult(string result);

        bool UseCustomOverlay { get; }

        MobileBarcodeScanningOptions CustomBarcodeScanningOptions { get; }
    }
}
