using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Notifications.ViewModels.Elements;
using Caldavex.Module.Notifications.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Notifications.ViewModels
{
    public class NotificationsViewModel : BasePageCollectionViewModel<NotificationCellElement>, INotificationsViewModel
    {
        public const string NavigationKey = nameof(NotificationsViewModel);

        private const int PageSize = 10;
        private bool _appeared;

        public NotificationsViewModel(INotificationsProvider notificationsProvider) => NotificationsProvider = notificationsProvider;

        protected INotificationsProvider NotificationsProvider { get; }

        public override string Title => this[$"{NavigationKey}.Title"];

        public override int? TotalCount { get; set; }

        protected override string EmptyItemsTitle => this[$"{NavigationKey}.EmptyDataSet.Title"];

        protected override async Task<IList<NotificationCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            var notifications = await NotificationsProvider.GetActualData(new PageRequest { From = CurrentCount, Count = PageSize }, ct);

            return notifications?.Select(x => new NotificationCellElement(x)).ToList();
        }

        protected override Task DoItemClickCommand(NotificationCellElement item) =>
            NavigationService.Navigate<NotificationDetailsViewModel, NotificationViewModel>(item.Entity);

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // Coming back from the details screen the list is loaded again, so read and deleted
            // notifications show as they are now.
            if (_appeared)
                RefreshCommand.Execute(null);
            _appeared = true;
        }
    }
}
