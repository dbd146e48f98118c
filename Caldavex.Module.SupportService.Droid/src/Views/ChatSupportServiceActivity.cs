/*
 * Hosts the support chat screen. OnCreate attaches the loader and empty-state views to the message
 * list, then hands the list to the shared extension, which binds it and sets up image picking.
 * Activity results and permission results go first to the extension's wrappers, and base handling
 * runs only when a wrapper reports it did not handle them. Pressing back finishes the activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SupportService.ViewModels.Interfaces;

namespace Caldavex.Module.SupportService.Droid.Views
{
    /// <summary>
    /// SingleTop reuses an instance already on top instead of stacking another, and AdjustResize
    /// shrinks the window when the keyboard opens.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTop, WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChatSupportServiceActivity : BaseActivity<IChatSupportServiceViewModel>
    {
        protected override int ViewId => Resource.Layout.support_service_chat_view;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var recyclerView = FindViewById<RecyclerEmptyView>(Resource.Id.support_service_chat_recycler_view);

            recyclerView.LoaderView = FindViewById<ProgressBar>(Resource.Id.support_service_chat_view_loader);
            recyclerView.EmptyView = FindViewById<TextView>(Resource.Id.support_service_chat_view_empty_textView);

            SetRecyclerView(recyclerView);
        }

        /// <summary>
        /// Virtual so subclasses can change how the list is set up. Passing this twice makes the
        /// activity both the host and the binding-context owner.
        /// </summary>
        protected virtual void SetRecyclerView(RecyclerEmptyView recyclerView)
        {
            this.SetRecyclerView(this, recyclerView, ViewModel);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A result for PickImageId is sent to the view model and stops here.
            if (this.OnActivityResultWrapper(ViewModel, requestCode, (int)resultCode, data))
            {
                return;
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            if (this.OnRequestPermissionsResultWrapper(requestCode, permissions, grantResults))
            {
                return;
            }

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Finish closes the activity directly and skips the base back handling.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
        }
    }
}
