/*
 * Base class for scanner contexts. It keeps the scanner handed to SetScanner so the flash toggle
 * can reach it, and it builds the list of accepted formats lazily. Dispose and the native scan are
 * left to subclasses. FlashToggle raises change notices through MvvmCross, so views can bind to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Contexts.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ZXing;
using ZXing.Mobile;

namespace Caldavex.Core.Contexts
{
  public abstract class BasicBarCodeScannerContext : MvxNotifyPropertyChanged, IBarCodeScannerContext, IDisposable
  {
    private bool flashToggle;
    private List<BarcodeFormat> formats;
    protected MobileBarcodeScanner CurrentScanner { get; private set; }

    /// <summary>
    /// A new command is created on each read, and each run of it flips FlashToggle.
    /// </summary>
    public IMvxCommand FlashCommand => new MvxCommand(() => FlashToggle = !FlashToggle);

    public bool FlashToggle
    {
      get => flashToggle;
      set
      {
        SetProperty(ref flashToggle, value);
        // The torch is switched whenever the property is assigned. If no scanner has been set yet,
        // only the flag changes.
        CurrentScanner?.ToggleTorch();
      }
    }

    public virtual string DescriptionText => Localize.GetText("BarCodeScanner.Description");

    /// <summary>
    /// Built on first read by GetPossibleFormats and then cached. An override of GetPossibleFormats
    /// only counts if it is in place before that first read.
    /// </summary>
    public List<BarcodeFormat> Formats => formats ?? (formats = GetPossibleFormats());

    public virtual string CalculateResult(string result)
    {
      return result; 
    }

    public bool UseCustomOverlay => true;

    /// <summary>
    /// Null here means this context supplies no scanning options of its own.
    /// </summary>
    public MobileBarcodeScanningOptions CustomBarcodeScanningOptions => null;

    public virtual void SetScanner(MobileBarcodeScanner scanner)
    {
      CurrentScanner = scanner;
    }

    public abstract void Dispose();

    public abstract Task<ZXing.Result> ScanNative(MobileBarcodeScanner scanner);

    protected virtual List<BarcodeFormat> GetPossibleFormats()
    {
      // By default eight formats are accepted, from QR codes through the UPC/EAN extension.
      return new List<BarcodeFormat>
      {
        BarcodeFormat.QR_CODE,
        BarcodeFormat.CODABAR,
        BarcodeFormat.CODE_128,
        BarcodeFormat.CODE_93,
        BarcodeFormat.CODE_39,
        BarcodeFormat.UPC_A,
        BarcodeFormat.EAN_13,
        BarcodeFormat.UPC_EAN_EXTENSION,
      };
    }
  }
}
