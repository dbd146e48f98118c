/*
 * Android wallet helper. It reports that cards can be integrated and adds Google Pay cards by
 * opening their link with a view intent from the top activity. Apple Wallet cards are rejected
 * with a localized NotSupportedException.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Net;
using Caldavex.Core.Helpers;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross.Platforms.Android;
using Android.Content;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidWalletHelper : WalletsHelper
    {
        private readonly IMvxAndroidCurrentTopActivity androidCurrentTopActivity;

        public DroidWalletHelper(IAppSettings appSettings, ICurrentUserContext currentUserContext, 
            IUserDialogs userDialogs, IMvxAndroidCurrentTopActivity androidCurrentTopActivity, 
            IWalletService walletHelper) :
                base(appSettings, currentUserContext, userDialogs, walletHelper)
        {
            // Kept so each card integration reaches the activity that is on top at that moment,
            // not the one present at construction.
            this.androidCurrentTopActivity = androidCurrentTopActivity;
        }

        protected override bool CanIntegrateCard => true;

        private const int GOOGLE_WALLET_REQUEST_CODE = 1; /*this value doesn't have meaning */
        protected override async Task IntegrateGPayCardIntoPlatform(string uri)
        {
            // Uri here is Android.Net.Uri, from the usings, not System.Uri.
            var uriDistant = Uri.Parse(uri);
            var intentUri = new Intent(Intent.ActionView, uriDistant);
            // When there is no top activity, no intent is started and the task still completes
            // without error.
            androidCurrentTopActivity.Activity?.StartActivityForResult(intentUri, GOOGLE_WALLET_REQUEST_CODE);
        }

        /// <summary>
        /// Apple Wallet cards can't be added on Android.
        /// </summary>
        protected override Task IntegrateAppleWalletCardIntoPlatform(byte[] content)
        {
            throw new System.NotSupportedException(Localize.GetText("Errors.Wallet.NotSupported"));
        }
    }
}
