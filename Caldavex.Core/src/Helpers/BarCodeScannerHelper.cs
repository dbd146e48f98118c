/*
 * Runs one native barcode scan through a context object, taken from the argument or else from IoC,
 * and returns the text the context derives from the result.
 */
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using System;
using System.Threading.Tasks;
using ZXing;
using ZXing.Mobile;

namespace Caldavex.Core.Helpers
{
    public class BarCodeScannerHelper : IBarCodeScannerHelper
    {
        public async Task<string> Scan(IBarCodeScannerContext context)
        {
            if (context == null)
            {
                if (!Mvx.IoCProvider.TryResolve(out context))
                    throw new NullReferenceException($"{nameof(IBarCodeScannerContext)} не зарегистрирован в контейнере");
            }

            // The context is disposed when the scan ends, so each context serves a single scan. It
            // receives the scanner before ScanNative is awaited, and when nothing is read an empty
            // string goes to CalculateResult.
            using (context)
            {
                var scanner = new MobileBarcodeScanner
                {
                    UseCustomOverlay = context.UseCustomOverlay                    
                };

                context.SetScanner(scanner);

                var result = await context.ScanNative(scanner);                

                string barCodeResult = string.Empty;
                if (result != null && !string.IsNullOrEmpty(result.Text))
                    barCodeResult = result.Text;
                else
                    scanner.AutoFocus();

                return context.CalculateResult(barCodeResult);
            }
        }
    }
}
