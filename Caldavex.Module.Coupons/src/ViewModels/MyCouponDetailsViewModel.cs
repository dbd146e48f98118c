/*
 * Shows one coupon as a scannable QR code and raises the screen brightness while the code is
 * shown. Prepare copies the coupon and interval text from the navigation parameters. Initialize
 * then saves the current brightness so that LowerBrightness can restore it after RaiseBrightness
 * has set it to full. The QR/barcode flags are constants: only the QR code shows, with no barcode,
 * loader or error.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.Module.Coupons.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels
{
    public class MyCouponDetailsViewModel : BaseViewModel<CouponNavParams>, IMyCouponDetailsViewModel
    {
        #region Constructor
        public MyCouponDetailsViewModel(IBrightnessService brightnessService) => BrightnessService = brightnessService;

        #endregion
        #region Prepare

        /// <summary>
        /// Runs before any member that reads Coupon. Title, QrCode, Number and CardName all
        /// dereference it.
        /// </summary>
        public override void Prepare(CouponNavParams parameter)
        {
            Coupon = parameter.Coupon;
            IntervalDate = parameter.IntervalDate;
        }

        #endregion
        #region Properties

        public override string Title => Coupon.EmissionTitle;

        CouponViewModel _coupon;
        public CouponViewModel Coupon
        {
            get => _coupon;
            set => SetProperty(ref _coupon, value);
        }

        public string IntervalDate { get; set; }
        /// <summary>
        /// The QR image encodes the coupon's Code rather than its QrContent.
        /// </summary>
        public string QrCode => Coupon.Code;
        /// <summary>
        /// Looks up a localized string by a key built from the class name.
        /// </summary>
        public string ShowMessage => this[$"{nameof(MyCouponDetailsViewModel)}.Texts.QrMessage"];
        public string Number => Coupon.EmissionTitle;
        public string CardName => Coupon.EmissionTitle;
        public bool ShowBarCode => false;

        public bool ShowQrCode => true;
        public bool ShowQrCodeError => false;
        public bool ShowQrCodeLoader => false;
        public string BarCode => string.Empty;
        public string QrCodeError => string.Empty;

        #endregion
        #region Methods

        public override async Task Initialize()
        {
            await base.Initialize();

            // Saves the brightness from before the screen changes it. If LowerBrightness ran
            // before this, it would set the brightness to 0.
            _brightnessTemporary = BrightnessService.GetBrightness();
        }

        /// <summary>
        /// 1f is full brightness, which makes the code easier to scan.
        /// </summary>
        public void RaiseBrightness() => BrightnessService.SetBrightness(1f);

        /// <summary>
        /// Restores the value saved in Initialize rather than a fixed level.
        /// </summary>
        public void LowerBrightness() => BrightnessService.SetBrightness(_brightnessTemporary);

        #endregion
        #region Fields

        private float _brightnessTemporary;

        protected IBrightnessService BrightnessService { get; }

        #endregion
    }
}
