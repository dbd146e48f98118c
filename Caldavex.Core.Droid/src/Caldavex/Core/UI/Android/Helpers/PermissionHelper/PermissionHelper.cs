/*
 * Checks and requests Android runtime permissions in named groups, with each group's enum value
 * used as the request code. CheckAndGrantPermissions tests every permission in a group and, if any
 * is missing, asks the fragment or activity for the whole group. The host's permission-result
 * callback must then hand its arguments to OnRequestPermissionsResult with the same group, which
 * ignores other request codes.
 */
#region

using System;
using System.Collections.Generic;
using Android;
using Android.Content;
using Android.Content.PM;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;

#endregion

namespace Caldavex.Core.UI.Android.Helpers.PermissionHelper
{
    public static class PermissionHelper
    {
        /// <summary>
        /// These values are sent as request codes and matched on the way back, so each must stay
        /// distinct.
        /// </summary>
        public enum PermissionGroupCode
        {
            Location = 0x2329,
            Camera   = 0x232a,
            SelectPhoto = 0x232b
        }

        /// <summary>
        /// A group with no entry here makes the indexer lookups below throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<PermissionGroupCode, string[]> PermissionGroup = new()
        {
            {PermissionGroupCode.Location, new[] {Manifest.Permission.AccessFineLocation, Manifest.Permission.AccessCoarseLocation}},
            {PermissionGroupCode.Camera, new[] {Manifest.Permission.Camera}},
            {PermissionGroupCode.SelectPhoto, new[] {Manifest.Permission.ReadExternalStorage}}
        };

        /// <summary>
        /// A false return means a request was just started; the outcome comes later through the
        /// permission-result callback.
        /// </summary>
        public static bool CheckAndGrantPermissions(Fragment fragment, PermissionGroupCode groupCode)
        {
            var permissionsGranted = CheckPermissions(fragment.Context, groupCode);

            if (!permissionsGranted)
                fragment.RequestPermissions(PermissionGroup[groupCode], (int) groupCode);

            return permissionsGranted;
        }

        public static bool CheckAndGrantPermissions(AppCompatActivity activity, PermissionGroupCode groupCode)
        {
            var permissionsGranted = CheckPermissions(activity, groupCode);

            if (!permissionsGranted)
                activity.RequestPermissions(PermissionGroup[groupCode], (int) groupCode);

            return permissionsGranted;
        }

        /// <summary>
        /// The flag starts true, so an empty array returns true; with two permissions and one
        /// denied, the result is false.
        /// </summary>
        public static bool CheckPermissions(Context context, string[] permissions)
        {
            var permissionsGranted = true;

            foreach (var permission in permissions)
                permissionsGranted &= ContextCompat.CheckSelfPermission(context, permission) == Permission.Granted;

            return permissionsGranted;
        }

        public static bool CheckPermissions(Context context, PermissionGroupCode permissionGroupCode)
        {
            var permissionsGranted = true;

            foreach (var permission in PermissionGroup[permissionGroupCode])
                permissionsGranted &= ContextCompat.CheckSelfPermission(context, permission) == Permission.Granted;

            return permissionsGranted;
        }

        /// <summary>
        /// The action runs only when requestCode matches the group's code.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults, PermissionGroupCode groupCode, Action<bool> action)
        {
            if (requestCode != (int) groupCode)
                return;

            // A null array makes the comparison false; for [Granted, Denied] the loop below starts
            // from true and ends false.
            var permissionsGranted = grantResults?.Length > 0;

            //Проверка полученных доступов
            for (var i = 0; i < grantResults?.Length; i++)
                permissionsGranted &= grantResults[i] == Permission.Granted;

            // An empty or null grantResults leaves the flag false, so a cancelled request reports
            // failure.
            action(permissionsGranted);
        }
    }
}
