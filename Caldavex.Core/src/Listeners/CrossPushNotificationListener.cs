/*
 * Handles push notification callbacks. It logs each one, keeps a notification counter in step, and
 * reports the received and opened states to a remote service using the id from the payload's "ref"
 * field. Token registration is handed to a push notification provider. Providers and services are
 * resolved from IoC at call time, and when one is missing the step that needs it is skipped.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using Newtonsoft.Json.Linq;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Caldavex.Core.Listeners
{
    public class CrossPushNotificationListener : Interfaces.IPushNotificationListener
    {
        ILogger _logger;
        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        protected ILogger Logger => _logger = _logger ?? Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger("CrossPushNotificationListener");

        /// <summary>
        /// Being async void, it catches its own errors, so a failure while reporting the state is
        /// logged instead of reaching the caller.
        /// </summary>
        public virtual async void OnMessageReceived(JObject parameters, PlatformType deviceType)
        {
            Logger.Log(LogLevel.Trace, $"Пришел пуш: {parameters}");

            // The counter grows for every incoming push, even one without a ref id.
            IncreaseNotifyCounter();

            JToken idToken = parameters?.SelectToken("ref");
            if (idToken != null && Mvx.IoCProvider.TryResolve(out IUserProvider userProvider) && Mvx.IoCProvider.TryResolve(out IRemotePushNotificationsService pushNotificationService))
            {
                try
                {
                    // User initialization is awaited first. A ref that cannot be read as an int
                    // throws into the catch below.
                    await userProvider.EnsureInitialized();
                    int id = idToken.ToObject<int>();
                    var result = await pushNotificationService.SetState(id, PushNotificationState.Received);
                    Logger.Log(LogLevel.Trace, $"Состояние пуш оповещения - {result.ResultModel?.Result?.State}");
                }
                catch (System.Exception e)
                {
                    Logger.Log(LogLevel.Error, e.StackTrace);
                    Logger.Log(LogLevel.Error, $"Ошибка в вызове метода: {nameof(OnMessageReceived)}", e);
                }
            }
        }

        public virtual async void OnTapReceived(JObject values, PlatformType deviceType)
        {
            Logger.Log(LogLevel.Trace, $"Нажатие на пуш: {values}");

            JToken idToken = values?.SelectToken("ref");
            if (idToken != null && Mvx.IoCProvider.TryResolve(out IRemotePushNotificationsService pushNotificationService))
            {
                // Unlike the increase on receipt, the counter drops only when the tap has a ref id
                // and the service resolves.
                DecreaseNotifyCounter();

                try
                {
                    // Unlike OnMessageReceived, this path does not await user initialization.
                    int id = idToken.ToObject<int>();
                    //записываем в БД статус открытия
                    var result = await pushNotificationService.SetState(id, PushNotificationState.Opened);
                    Logger.Log(LogLevel.Trace, $"Состояние пуш оповещения - {result.ResultModel?.Result?.State}");
                }
                catch (System.Exception e)
                {
                    Logger.Log(LogLevel.Error, $"Ошибка в вызове метода: {nameof(OnTapReceived)}", e);
                }
            }
        }

        public void OnRegistered(string token, PlatformType platformType)
        {
            Logger.Log(LogLevel.Trace, $"OnRegistered Регистриуем токен в BE - PushToken({token})");

            // The provider's result is ignored; only a missing provider is logged.
            if (Mvx.IoCProvider.TryResolve(out IPushNotificationProvider pushNotificationProvider))
            {
                pushNotificationProvider.TryRegisterPushNotificationsToken(token, platformType);
                return;
            }


            Logger.Log(LogLevel.Trace, $"OnRegistered - IPushNotificationProvider is not resolved");
        }

        public void OnUnregistered(PlatformType deviceType) => Logger.Log(LogLevel.Trace, "Устройство отписано от пуш уведомлений.");

        public void OnErrorReceived(string message, PlatformType deviceType) => Logger.Log(LogLevel.Trace, message);

        /// <summary>
        /// Every notification is shown.
        /// </summary>
        public bool ShouldShowNotification() => true;

        protected void IncreaseNotifyCounter()
        {
            if (Mvx.IoCProvider.TryResolve(out INotificationsCounterProvider counterProvider))
                counterProvider.IncreaseAndUpdateCount();
        }

        protected void DecreaseNotifyCounter()
        {
            if (Mvx.IoCProvider.TryResolve(out INotificationsCounterProvider counterProvider))
                counterProvider.DecreaseAndUpdateCount();
        }
    }
}
