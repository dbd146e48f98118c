/*
 * Registers this device's push token with the API and reports the state of a received notification
 * back to it, each through SendApiMethod with the caller's context.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    internal class RemotePushNotificationsService : BaseService, IRemotePushNotificationsService
    {
        #region Constructor

        public RemotePushNotificationsService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModel>> RegisterToken(string platformToken, PlatformType platformType, ApiMethodContext context)
        {
            // The registration model pairing token and platform is built once, before the
            // delegate, so the delegate sends that same instance whenever it runs.
            var pushModel = new NotificationRegisterModel { PlatformType = platformType, Token = platformToken };
            
            return SendApiMethod(() =>
                AppSettings.Client.PushNotification_RegisterAsync(pushModel),
            context, nameof(RegisterToken));
        }

        public Task<ResultWrapper<ResultModel>> SetState(long idNotification, PushNotificationState state, ApiMethodContext context)
        {
            // The state is wrapped in a new PushNotificationStateModel and sent together with the
            // notification's id.
            return SendApiMethod(() =>
                    AppSettings.Client.PushNotification_SetStateAsync(idNotification,
                        new PushNotificationStateModel { State = state }),
                context, nameof(SetState));
        }

        #endregion
    }
}
