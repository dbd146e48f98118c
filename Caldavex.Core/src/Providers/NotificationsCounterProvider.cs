/*
 * Keeps listeners informed of the unread notification count through UpdateNotificationsMessage.
 * UpdateCount fetches the count from the gateway and publishes it; the increase and decrease
 * methods adjust the count held statically by the message type and publish a message without a
 * number.
 */
using Caldavex.Core.Exceptions;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class NotificationsCounterProvider : INotificationsCounterProvider
    {
        private readonly IMvxMessenger _messenger;
        private readonly IGatewayNotificationsService _notifyService;

        public NotificationsCounterProvider(IMvxMessenger messenger,
            IGatewayNotificationsService notifyService)
        {
            _messenger = messenger;
            _notifyService = notifyService;
        }

        /// <summary>
        /// async void: callers cannot await it, so the publish happens some time after the method
        /// returns.
        /// </summary>
        public async void UpdateCount()
        {
            int unreaded = await GetUnreadedCount();

            _messenger.Publish(new UpdateNotificationsMessage(this, unreaded));
        }

        public void IncreaseAndUpdateCount()
        {
            UpdateNotificationsMessage.IncreaseUnreadedCount();
            _messenger.Publish(new UpdateNotificationsMessage(this));
        }

        public void DecreaseAndUpdateCount()
        {
            UpdateNotificationsMessage.DecreaseUnreadedCount();
            _messenger.Publish(new UpdateNotificationsMessage(this));
        }

        private async Task<int> GetUnreadedCount()
        {
            try
            {
                var counerViewModel = await _notifyService.GetUnreadedCount();
                return counerViewModel.ResultModel.Data.UnReadCount ?? default;
            }
            catch (NoInternetConnectionException)
            {
                // int.MinValue marks a missing connection, kept distinct from 0, which covers any
                // other failure as well as a null UnReadCount.
                return int.MinValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
