/*
 * Registers the device's push token with the remote notifications service for the current access
 * token. A static semaphore lets only one registration run at a time across all instances. The
 * last successfully registered pair of push token and access token is kept in static fields, so a
 * repeated call with the same pair is skipped. A failed result is logged; an exception is logged
 * and reported to Analytics, and the semaphore is released in every case.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using static Caldavex.Core.Lx;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;
using PlatformType = Caldavex.PublicApi.SDK.PlatformType;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Providers
{
    public class PushNotificationProvider : IPushNotificationProvider
    {
        /// <summary>
        /// Static, so the last registered pair is shared by every instance.
        /// </summary>
        private static string _pushToken;
        private static string _userAccessToken;
        /// <summary>
        /// One permit, so concurrent calls from any instance register one at a time.
        /// </summary>
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private readonly IRemotePushNotificationsService _remotePushNotificationsService;

        private readonly IAppSettings _appSettings;

        private CancellationTokenSource _registerPushNotificationsTokenSource;
        private ILogger _logger;

        private ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger("PushNotificationProvider"));

        public PushNotificationProvider(IRemotePushNotificationsService remotePushNotificationsService, IAppSettings appSettings)
        {
            _remotePushNotificationsService = remotePushNotificationsService;
            _appSettings = appSettings;
        }

        public async Task TryRegisterPushNotificationsToken(string pushToken, PlatformType platformType)
        {
            await _semaphore.WaitAsync();
            try
            {
                // Without both an access token and a push token nothing is sent, and the stored
                // pair is left unchanged.
                if (string.IsNullOrEmpty(_appSettings.Client.AccessToken) || string.IsNullOrEmpty(pushToken))
                {
                    Logger.Log(LogLevel.Warning, $"TryRegisterPushNotificationsToken - PushToken or AccessToken is empty PushToken: {pushToken}, AccessToken: {_appSettings.Client.AccessToken.Left(15)}...");
                    return;
                }

                // Skips only when both tokens match the last success, so a new login or a changed
                // push token triggers registration again.
                if (_userAccessToken == _appSettings.Client.AccessToken && _pushToken == pushToken)
                {
                    Logger.Log(LogLevel.Warning, $"TryRegisterPushNotificationsToken - токен уже был отправлен PushToken: {pushToken}, AccessToken: {_appSettings.Client.AccessToken.Left(15)}... ");
                    return;
                }

                // Cancels the previous registration's source before creating a fresh one for this
                // call.
                _registerPushNotificationsTokenSource?.Cancel();
                _registerPushNotificationsTokenSource = new CancellationTokenSource();

                // PollyWrapper.Execute runs RegisterToken with the new source's token and the
                // argument 3.
                var result = await PollyWrapper.Execute(token =>
                        _remotePushNotificationsService.RegisterToken(pushToken, platformType, token),
                    _registerPushNotificationsTokenSource.Token, 3);

                if (result.State == ResultState.Success)
                {
                    // The pair is stored only on success, so after a failure the next call with
                    // the same tokens tries again.
                    _pushToken = pushToken;
                    _userAccessToken = _appSettings.Client.AccessToken;
                    Logger.Log(LogLevel.Trace, $"TryRegisterPushNotificationsToken - SUCCESS токен зарегистрирован PushToken: {pushToken}, AccessToken: {_appSettings.Client.AccessToken.Left(15)}...");
                }
                else
                {
                    Logger.Log(LogLevel.Error, $"TryRegisterPushNotificationsToken - ошибка при отправке PushToken: ({pushToken}, {result.MessageError})");
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogLevel.Error, $"TryRegisterPushNotificationsToken - {e.Message}");
                Analytics.TrackException(e, true);
            }
            finally
            {
                // Released in finally so that early returns and exceptions do not leave later
                // calls waiting forever.
                _semaphore.Release();
            }
        }
    }
}
