using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Notifications.ViewModels.Elements;

namespace Caldavex.Module.Notifications.ViewModels.Interfaces
{
    public interface INotificationsViewModel : IBasePageCollectionViewModel<NotificationCellElement>
    {
    }
}
