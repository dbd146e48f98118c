using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Notifications.ViewModels.Interfaces
{
    public interface INotificationDetailsViewModel : IBaseViewModel<NotificationViewModel>
    {
        NotificationViewModel Notification { get; }

        IMvxCommand DeleteCommand { get; }
    }
}
