using System;
using AndroidX.DrawerLayout.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Views.Fragments;
using System.Linq;
using Android.Content.Res;
using Android.Views;

namespace Caldavex.Core.Droid.Helpers
{
    /// <summary>
    /// Side-menu operations act on the current top activity.
    /// </summary>
    public class DroidSideMenuHelper : ISideMenuHelper
    {

        public void ToggleMenu()
        {
            var currentTopActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            Resources resources = currentTopActivity.Resources;
            // The drawer is looked up by name, so any activity with a main_DrawerLayout id works.
            // GetIdentifier returns 0 when the id is absent.
            int drawerLayoutId = resources.GetIdentifier("main_DrawerLayout", "id", currentTopActivity.PackageName);

            var drawerLayout = currentTopActivity.FindViewById<DrawerLayout>(drawerLayoutId);

            // Toggles the start-edge drawer: it closes if open and opens otherwise.
            if (drawerLayout.IsOpen)
            {
                drawerLayout.CloseDrawer((int)GravityFlags.Start);
            }
            else
            {
                drawerLayout.OpenDrawer((int)GravityFlags.Start);
            }
        }
        
        public Type GetViewModelType()
        {
            // The last attached fragment is treated as the top one. LastOrDefault yields null when
            // no fragment is attached.
            var topFragment = (Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as
                AppCompatActivity)?.SupportFragmentManager?.Fragments.LastOrDefault();

            // Null when the activity has no fragment manager, no fragments, or the top fragment is
            // not an MvxFragment.
            return (topFragment as MvxFragment)?.ViewModel.GetType();
        }
    }
}
