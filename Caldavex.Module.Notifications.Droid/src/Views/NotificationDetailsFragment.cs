/*
 * Android fragment for one notification's details, bound to INotificationDetailsViewModel and
 * inflating notification_details_view through the FragmentId override.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Notifications.ViewModels.Interfaces;

namespace Caldavex.Module.Notifications.Droid.Views
{
    [Register("NotificationDetailsFragment")]
    public class NotificationDetailsFragment : BaseFragment<INotificationDetailsViewModel>
    {
        public NotificationDetailsFragment()
        {
        }

        /// <summary>
        /// The JNI-handle constructor lets the Android runtime build a managed wrapper around an
        /// existing Java object.
        /// </summary>
        protected NotificationDetailsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.notification_details_view;
    }
}
