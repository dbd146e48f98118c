using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.Notifications.ViewModels;
using Caldavex.Module.Notifications.ViewModels.Interfaces;
using MvvmCross.Navigation;
using MvvmCross.Plugin;

[assembly: MvxNavigation(typeof(NotificationsViewModel), @"^viewModel://navigate/" + NotificationsViewModel.NavigationKey + @"(\?.*)?$")]
[assembly: MvxNavigation(typeof(NotificationDetailsViewModel), @"^viewModel://navigate/" + NotificationDetailsViewModel.NavigationKey + @"(\?.*)?$")]

namespace Caldavex.Module.Notifications
{
    // The menu entry carries the unread badge.
    [BindViewModelForMenu("NotificationsViewModel.Title", typeof(NotificationsViewModel), BindViewModelForMenuAttribute.ShowOptions.Authorized, true, ImageName = "ic_menu_notifications")]
    [Preserve(AllMembers = true)]
    public class NotificationsModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            this.RegisterType<INotificationsViewModel, NotificationsViewModel>();
            this.RegisterType<INotificationDetailsViewModel, NotificationDetailsViewModel>();
            this.RegisterType<IWebContentViewModel, WebContentViewModel>();
        }
    }
}
