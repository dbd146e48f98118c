/*
 * Shows the Android app-update prompt. When UpdateProvider.NeedUpdate returns true, it inflates
 * the update_version_view layout into a full-screen dialog on the top activity. It then fills in
 * localized title, message and button texts and attaches the close and update images. The accept
 * button opens the store page and then closes the dialog, while reject and dismiss only close it.
 * The store page opens in the Play Store app when possible and otherwise as a web page.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using Android.OS;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using System;
using System.Threading.Tasks;
using AndroidX.ConstraintLayout.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Helpers
{
    
    public class UpdateVersionHelper : BaseUpdateVersionHelper, IUpdateVersionHelper
    {
        /// <summary>
        /// Read from the application context on each use, so store links always carry this app's
        /// own package name.
        /// </summary>
        private string _packageName => Application.Context.PackageName;

        public override async Task CheckVersion()
        {
            // When no update is needed the method returns without showing any UI.
            if(!await UpdateProvider.NeedUpdate())
                return;
            
            // The dialog belongs to the activity that is on top when the check finishes.
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            // A full-screen light theme with no action bar lets the custom layout cover the whole
            // screen.
            var dialog = new AlertDialog.Builder(activity, Android.Resource.Style.ThemeMaterialLightNoActionBarFullscreen);
            var updateView = LayoutInflater.FromContext(activity)
                .Inflate(Resource.Layout.update_version_view, null, false);
            // All later lookups go through this container, so the title, text, buttons and images
            // must be inside it in the layout.
            var updateConstraintLayout = (View)updateView.FindViewById<ConstraintLayout>(Resource.Id.update_constraintLayout);
            
            // The view is set on the builder before Create so the built dialog contains it. The
            // click handlers below capture alertDialog, which exists only after Create.
            dialog.SetView(updateView);
            var alertDialog = dialog.Create();
            
            //Title
            updateConstraintLayout.FindViewById<TextView>(
                    Resource.Id.update_title_textview).Text = Localize.GetText("UpdateVersion.UserDialog.Title");
            //Message
            updateConstraintLayout.FindViewById<TextView>(
                    Resource.Id.update_text_textview).Text = Localize.GetText("UpdateVersion.UserDialog.Message");
            
            //CancelButton
            var cancelButton = updateConstraintLayout.FindViewById<Button>(Resource.Id.update_reject_button);
            cancelButton.Click += (o, s) =>
            {
                // Cancel closes the dialog; the reject and dismiss buttons behave the same way.
                alertDialog.Cancel();
            };
            cancelButton.Text = Localize.GetText("UpdateVersion.UserDialog.CancelText");

            //OkButton
            var okButton = updateConstraintLayout.FindViewById<Button>(Resource.Id.update_accept_button);
            okButton.Click += async (o, s) =>
            {
                // The helper is resolved from the container instead of calling this instance, so
                // the registered IUpdateVersionHelper launches the store. The dialog closes only
                // after that task completes.
                await Mvx.IoCProvider.Resolve<IUpdateVersionHelper>()?.OpenAppInStore();
                alertDialog.Cancel();
            };
            okButton.Text = Localize.GetText("UpdateVersion.UserDialog.OkText");
            
            //DismissButton
            var dismissButton = updateConstraintLayout.FindViewById<ImageView>(Resource.Id.update_dismiss_button);
            dismissButton.Click += (o, s) =>
            {
                alertDialog.Cancel();
            };
            dismissButton.AttachImage(new ImageModel("ic_close"));
            
            //UpdateImage
            updateConstraintLayout.FindViewById<ImageView>(Resource.Id.update_imageview)
                .AttachImage(new ImageModel("im_update"));
            
            // The slide animation style is applied only when the dialog has a window.
            if (alertDialog.Window != null)
                alertDialog.Window.Attributes.WindowAnimations = Resource.Style.BelsazoSlidingAnimation;
            
            alertDialog.Show();
        }

        /// <summary>
        /// Starts the store activity synchronously and returns an already completed task.
        /// </summary>
        public override Task OpenAppInStore()
        {
            try
            {
                //Ете на маркет
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse($"market://details?id={_packageName}"));
                // Restricting the intent to the Play Store package makes the market link open
                // there. If that app is not installed, StartActivity throws
                // ActivityNotFoundException and the web fallback runs.
                intent.SetPackage("com.android.vending");
                // NewTask is required because the activity is started from the application
                // context, not from an activity.
                intent.SetFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                // Если маркет на телефоне отсутствует
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse($"https://play.google.com/store/apps/details?id={_packageName}"));
                // The https link opens in whatever app handles web links, usually a browser.
                intent.SetFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }

            return Task.FromResult(true);
        }
    }
}
