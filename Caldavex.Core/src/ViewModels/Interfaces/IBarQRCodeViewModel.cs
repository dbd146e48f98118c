/*
 * View model contract for showing a card number as a barcode and a QR code, with loader and error
 * states for the QR code, a message string, and calls to raise and lower screen brightness.
 */
using MvvmCross.Commands;

namespace Caldavex.Core.ViewModels.Interfaces
{
    public interface IBarQRCodeViewModel : IBaseViewModel
    {
        string Number { get; }
        bool ShowBarCode { get; }
        bool ShowQrCode { get; }
        bool ShowQrCodeError { get; }
        bool ShowQrCodeLoader { get; }
        string BarCode { get; }
        string QrCode { get; }
        string QrCodeError { get; }
        string ShowMessage { get; }

        void RaiseBrightness();
        void LowerBrightness();
    }
}
