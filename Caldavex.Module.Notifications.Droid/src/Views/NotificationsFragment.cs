/*
 * Android fragment that lists notifications. It inflates notifications_view through FragmentId
 * and, after the base class has handled the view, adds a divider decoration between the rows of
 * its recycler view.
 */
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Notifications.ViewModels.Interfaces;

namespace Caldavex.Module.Notifications.Droid.Views
{
    [Register("NotificationsFragment")]
    public class NotificationsFragment : BaseFragment<INotificationsViewModel>
    {
        public NotificationsFragment()
        {
        }

        protected NotificationsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.notifications_view;

        protected override void SetView(View view)
        {
            base.SetView(view);

            // The view is looked up as RecyclerEmptyView but held as a RecyclerView. A missing id
            // returns null, and the AddItemDecoration call below would then throw.
            RecyclerView recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.notifications_view_recycler_view);
            // The Activity serves as the context for the divider, so this step needs the fragment
            // to be attached.
            var divider = new SimpleDividerItemDecoration(Activity);
            recyclerView.AddItemDecoration(divider);
        }
    }
}
