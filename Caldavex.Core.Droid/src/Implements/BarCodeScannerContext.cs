/*
 * Configures a ZXing mobile scanner for Android and runs scans with either caller-supplied options
 * or options built from this context. When a custom overlay is enabled, SetScanner attaches that
 * overlay. It inflates the overlay layout through an MvvmCross binding context whose data source
 * is this object, so the overlay's bindings read from the context. Dispose releases that binding
 * context. When no custom options exist, ScanNative passes ResolutionSelector to ZXing, which
 * calls it with the camera's supported resolutions.
 */
using Caldavex.Core.Contexts;
using MvvmCross;
using MvvmCross.Platforms.Android;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZXing;
using ZXing.Mobile;
using ADraw = Android.Graphics.Drawables;
using Android.App;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Views;
using static Android.Views.ViewTreeObserver;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Core.Droid.Implements
{
    public class BarCodeScannerContext : BasicBarCodeScannerContext
    {
        /// <summary>
        /// Static, so MobileBarcodeScanner.Initialize runs at most once per process, however many
        /// contexts are created.
        /// </summary>
        private static bool isInitialize;

        private MvxAndroidBindingContext bindingContext;

        protected virtual int OverlayView => Resource.Layout.barcode_overlay_view;

        public BarCodeScannerContext() : base()
        {
        }

        public override sealed void SetScanner(MobileBarcodeScanner scanner)
        {
            base.SetScanner(scanner);

            // Without a custom overlay, only the base setup runs, and no activity or binding
            // context is touched.
            if (UseCustomOverlay == false)
            {
                return;
            }

            // Needs a live top activity both for the one-time scanner initialization and for its
            // layout inflater; otherwise it throws.
            if (!Mvx.IoCProvider.TryResolve<IMvxAndroidCurrentTopActivity>(out var topActivity) || topActivity.Activity == null)
            {
                throw new System.NullReferenceException("Not found topActivity from ioc container");
            }
            if (!isInitialize)
            {
                MobileBarcodeScanner.Initialize(topActivity.Activity.Application);
                isInitialize = true;
            }
            var scanActivity = topActivity.Activity;
            // Passing this as the binding source lets views in the overlay layout bind to
            // properties of this context.
            bindingContext = new MvxAndroidBindingContext(scanActivity, new MvxSimpleLayoutInflaterHolder(scanActivity.LayoutInflater), this);
            CurrentScanner.CustomOverlay = bindingContext.BindingInflate(OverlayView, null); ;
        }

        public override void Dispose()
        {
            bindingContext?.Dispose();
        }

        /// <summary>
        /// Called by ZXing with the camera's supported resolutions. It compares each one's
        /// width/height ratio with the screen's long side over its short side.
        /// </summary>
        public CameraResolution ResolutionSelector(List<CameraResolution> availableResolutions)
        {
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            var screenHeight = activity.Window.DecorView.Height;
            var screenWidth = activity.Window.DecorView.Width;

            CameraResolution result = null;
            var aspectTolerance = 0.1;
            var maxHeightDiff = double.MaxValue;
            // Picks the long screen edge whatever the orientation. For example, a 1080x1920 window
            // gives 1920 in portrait and also 1920 in landscape, where the sides are swapped.
            double portraitHeight =
                 activity.Resources.Configuration.Orientation
                 == Android.Content.Res.Orientation.Portrait
                 ? screenHeight : screenWidth;

            double portraitWidth =
                 activity.Resources.Configuration.Orientation
                 == Android.Content.Res.Orientation.Portrait
                 ? screenWidth : screenHeight;

            // Example: 1920 / 1080 gives about 1.78, so a 1920x1080 camera resolution (1.78) falls
            // within the 0.1 tolerance.
            double targetRatio = portraitHeight / portraitWidth;

            //Find by aspect ratio
            foreach (var r in availableResolutions)
            {
                var ratio = r.Width / (double)r.Height;
                if ((ratio - targetRatio) < aspectTolerance)
                {
                    result = r;
                    break;
                }
            }

            // Skips resolutions outside the tolerance, and each later one that qualifies replaces
            // result. If none qualifies, result keeps the pick from the first loop, or stays null.
            foreach (var r in availableResolutions)
            {
                var ratio = r.Width / (double)r.Height;
                if (System.Math.Abs(ratio - targetRatio) >= aspectTolerance)
                    continue;
                //Past this point, means ratio is close to our target ratio, now let's see how close the height is to device height
                if (System.Math.Abs(r.Height - portraitHeight) < maxHeightDiff)
                {
                    maxHeightDiff = System.Math.Abs(r.Height - portraitHeight);
                }
                result = r;
            }
            return result;
        }

        public override async Task<ZXing.Result> ScanNative(MobileBarcodeScanner scanner)
        {
            // CustomBarcodeScanningOptions wins outright; Formats and ResolutionSelector apply
            // only when it is null.
            var options = CustomBarcodeScanningOptions ?? new MobileBarcodeScanningOptions
            {
                PossibleFormats = Formats,
                CameraResolutionSelector = ResolutionSelector,
            };

            return await scanner.Scan(options);
        }



    }
}
