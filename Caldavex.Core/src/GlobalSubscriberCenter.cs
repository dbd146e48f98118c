/*
 * Holds one process-wide set of subscriptions that react to authorization messages and network
 * changes. The lazily created singleton owns a MessengerHubSubscriber, and Init registers four
 * AuthorizationMessage handlers on it plus one connectivity handler, so Init has to run after the
 * IoC container can resolve the logger factory and IConnectivity. Every handler resolves its
 * service at the moment it fires and does nothing when that service is not registered.
 */
using System;

using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Listeners.Interfaces;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;

using Microsoft.Extensions.Logging;

using MvvmCross;

using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Core
{
    /// <summary>
    /// !!!Не советую пользоваться, только крайне редкий случаи,. На первое время создал только для списка подписок,
    /// которые нельзя отписывать.
    /// </summary>
    [Obsolete("Мы планируем избавиться от этого класса в будущем, пожалуйста, не используй его.")]
    public class GlobalSubscriberCenter
    {
        private static GlobalSubscriberCenter instance;

        private GlobalSubscriberCenter()
        {
            MessengerHubSubscriber = new MessengerHubSubscriber();
        }

        /// <summary>
        /// Created on first access to Instance, which also builds the MessengerHubSubscriber in the
        /// private constructor.
        /// </summary>
        public static GlobalSubscriberCenter Instance => instance ?? (instance = new GlobalSubscriberCenter());

        public MessengerHubSubscriber MessengerHubSubscriber { get; }

        /// <summary>
        /// Each call attaches another ConnectivityChanged handler, so calling Init more than once
        /// makes that handler run once per call.
        /// </summary>
        public void Init()
        {
            var logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(nameof(GlobalSubscriberCenter));

            logger.Log(LogLevel.Trace, "Подписка на регистрацию анонимного пользователя после логаута: ");
            logger.Log(LogLevel.Trace, "Создание глобальной подписки на AuthorizationMessage");
            MessengerHubSubscriber.Subscribe<AuthorizationMessage>(async message =>
            {
                // Only messages whose user has IsAnonym equal to null reach the anonymous
                // registration; the other three message handlers below act on the opposite case.
                if (message.User.IsAnonym != null)
                    return;

                try
                {
                    if (Mvx.IoCProvider.TryResolve<IAnonymousUserProvider>(out var anonymousUserProvider))
                    {
                        await anonymousUserProvider.TryRegisterAnonymousUser();
                    }
                }
                catch (Exception ex)
                {
                    // A failure during registration is reported through App.SendException and not
                    // rethrown from the handler.
                    App.SendException(ex);
                }
            });

            logger.Log(LogLevel.Trace, "Подписка на обновление данных пользователя после логина или регистрации:");
            logger.Log(LogLevel.Trace, "Создание глобальной подписки на AuthorizationMessage");
            MessengerHubSubscriber.Subscribe<AuthorizationMessage>(async message =>
            {
                if (message.User.IsAnonym == null)
                    return;

                if (Mvx.IoCProvider.TryResolve<ICurrentUserDataInfoHelper>(out var currentUserDataInfoHelper))
                {
                    await currentUserDataInfoHelper.UpdateDataInfo();
                }
            });

            logger.Log(LogLevel.Trace, "Подписка на обновление счетчика оповещений");
            logger.Log(LogLevel.Trace, "Создание глобальной подписки на AuthorizationMessage");
            MessengerHubSubscriber.Subscribe<AuthorizationMessage>(message =>
            {
                if (message.User.IsAnonym == null)
                    return;

                // Any exception from resolving the provider or updating the counter is caught and
                // ignored, unlike the first handler, which reports it.
                try
                {
                    if (Mvx.IoCProvider.TryResolve<INotificationsCounterProvider>(out var notificationsCounterProvider))
                    {
                        notificationsCounterProvider.UpdateCount();
                    }
                }
                catch (Exception)
                {
                    //do nothing
                }
            });


            logger.Log(LogLevel.Trace, "Подписка на вызов регистрацию устройства в пуш сервере Apple/Android:");
            logger.Log(LogLevel.Trace, "Создание глобальной подписки на AuthorizationMessage");
            MessengerHubSubscriber.Subscribe<AuthorizationMessage>(async message =>
            {
                if (message.User.IsAnonym == null)
                    return;

                if (Mvx.IoCProvider.TryResolve<IPushNotification>(out var pushNotificationService))
                {
                    await pushNotificationService.Register();
                }
            });

            logger.Log(LogLevel.Trace, "Подписка на изменения с подключениями к сети");
            Mvx.IoCProvider.Resolve<IConnectivity>().ConnectivityChanged += async (sender, args) =>
            {
                // Only a change to full Internet access triggers the handler; loss of access or
                // partial access such as NetworkAccess.ConstrainedInternet is ignored.
                if (args.NetworkAccess != NetworkAccess.Internet)
                    return;

                // Proceeds only when the current user context is registered and its user has
                // IsAnonym equal to null, the same case the first message handler acts on.
                if (!Mvx.IoCProvider.TryResolve<ICurrentUserContext>(out var currentUser) || currentUser.CurrentUser.IsAnonym != null)
                    return;

                // Skips when the provider reports IsBusy, leaving any registration already under
                // way to finish.
                if (!Mvx.IoCProvider.TryResolve<IAnonymousUserProvider>(out var anonymousUserProvider) ||
                    anonymousUserProvider.IsBusy)
                    return;

                try
                {
                    // WithoutThrow is passed as the API method context, and any exception that
                    // still escapes is reported through App.SendException.
                    await anonymousUserProvider.TryRegisterAnonymousUser(ApiMethodContext.WithoutThrow());
                }
                catch (Exception exception)
                {
                    App.SendException(exception);
                }
            };
        }
    }
}
