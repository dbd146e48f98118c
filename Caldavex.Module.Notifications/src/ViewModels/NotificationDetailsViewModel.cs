using System;
using System.Threading.Tasks;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Notifications.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Notifications.ViewModels
{
    // Opened from the list with the notification, or by a push message's route with its id; opening marks it read.
    public class NotificationDetailsViewModel : BaseViewModel<NotificationViewModel>, INotificationDetailsViewModel
    {
        public const string NavigationKey = PushNotificationHint.NotificationViewModelKey;

        private NotificationViewModel _notification;

        public NotificationDetailsViewModel(INotificationsProvider notificationsProvider, INotificationsCounterProvider counterProvider)
        {
            NotificationsProvider = notificationsProvider;
            CounterProvider = counterProvider;
        }

        protected INotificationsProvider NotificationsProvider { get; }

        protected INotificationsCounterProvider CounterProvider { get; }

        public int Id { get; private set; }

        public NotificationViewModel Notification
        {
            get => _notification;
            set
            {
                if (SetProperty(ref _notification, value))
                    RaiseAllPropertiesChanged();
            }
        }

        public override string Title => Notification?.Title ?? this[$"{NavigationKey}.Title"];

        public string Body => Notification?.Body;

        public string Date => Notification?.CreationDate?.ToString("dd.MM.yyyy HH:mm");

        public IMvxCommand DeleteCommand => new MvxAsyncCommand(DoDeleteCommand);

        // The route "viewModel://navigate/NotificationDetailsViewModel?id=N" gives the id.
        public void Init(int id) => Id = id;

        public override void Prepare(NotificationViewModel parameter)
        {
            Notification = parameter;
            Id = parameter?.Id ?? Id;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            await MarkAsRead();
        }

        protected virtual async Task MarkAsRead()
        {
            try
            {
                var result = await NotificationsProvider.SetReaded(Id);
                if (!result.HasResult)
                {
                    ReportError(result.MessageError);
                    return;
                }

                Notification = result.ResultModel.Data ?? Notification;
                CounterProvider.UpdateCount();
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        protected virtual async Task DoDeleteCommand()
        {
            try
            {
                ShowLoading();
                var result = await NotificationsProvider.Delete(Id);
                if (!result.HasResult)
                {
                    ReportError(result.MessageError);
                    return;
                }

                CounterProvider.UpdateCount();
                await NavigationService.Close(this);
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
            finally
            {
                HideLoading();
            }
        }
    }
}
