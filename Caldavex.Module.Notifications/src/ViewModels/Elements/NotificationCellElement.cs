using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Notifications.ViewModels.Elements
{
    public class NotificationCellElement : CellElement<NotificationViewModel>
    {
        public NotificationCellElement(NotificationViewModel notification) => Entity = notification;

        public override string Text => Entity.Title;

        public override string DetailText => Entity.Body;

        public string Date => Entity.CreationDate?.ToString("dd.MM.yyyy HH:mm");

        public bool IsReaded => Entity.IsReaded == true;
    }
}
