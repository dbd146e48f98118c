/*
 * Shows an action sheet as a native alert dialog on the current top activity. The dialog is pinned
 * to the bottom of the screen at full width. Its rows are drawn by ActionSheetListAdapter, and
 * tapping a row runs the matching option's action, if it has one.
 */
using System;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Services.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Caldavex.Core.Droid.Extensions;

namespace Caldavex.Core.Droid.Helpers
{
    public class AlertDialogHelper: IAlertDialogHelper
    {
        public void AlertDialogWithImage(ActionSheetConfig actionSheet)
        {
            // Resolved on each call, so the dialog is attached to whichever activity is on top at
            // that moment.
            Activity currentActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            var adapter = new ActionSheetListAdapter(currentActivity, Android.Resource.Layout.SelectDialogItem,
                Android.Resource.Id.Text1, actionSheet);
            WindowManagerLayoutParams lp = new WindowManagerLayoutParams {Gravity = GravityFlags.Bottom | GravityFlags.FillHorizontal};

            // Dialogs have to be created and shown on the UI thread, so building and showing are
            // posted there.
            currentActivity.RunOnUiThread(() =>
            {
                var dialog = new AlertDialog.Builder(currentActivity)
                    .SetTitle(actionSheet.Title)
                    .SetAdapter(adapter, (s, a) => { actionSheet.Options[a.Which].Action?.Invoke(); })
#pragma warning disable 618
                    .Create();
#pragma warning restore 618
                // Replaces the window attributes with the bottom, full-width layout prepared
                // above, before the dialog is shown.
                dialog.Window.Attributes = lp;
                dialog.Show();
            });
        }
    }
}
