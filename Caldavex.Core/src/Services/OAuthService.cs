/*
 * Manages social sign-in providers: listing the providers offered, linking or unlinking one on the
 * current account, and logging in with one. Each call goes through SendApiMethod with the caller's
 * context. Linking and login forward the provider's authorization code and optional redirect URI
 * unchanged.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class OAuthService : BaseService, IOAuthService
    {
        #region Constructor

        public OAuthService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfListOfOAuthSettingsViewModel>> ActualProviderTypes(ApiMethodContext context)
        {
            // ForceDisableInputSocial is compared with != true, so both false and an unset value
            // fetch the providers, started on a thread-pool thread via Task.Run. Only an explicit
            // true skips the network and yields an empty, already completed result model.
            return SendApiMethod(() =>
                    AppSettings.Environment.ServerSettings.ForceDisableInputSocial != true
                        ? Task.Run(() => AppSettings.Client.Social_GetAsync())
                        : Task.FromResult(new ResultModelOfListOfOAuthSettingsViewModel())
                , context, nameof(ActualProviderTypes));
        }

        public Task<ResultWrapper<ResultModel>> RemoveProviderType(OAuthProviderType providerType, ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.UserSocial_RemoveSocialAsync(providerType),
                context, nameof(RemoveProviderType));
        }

        /// <summary>
        /// context defaults to null here, and that null is passed on to SendApiMethod as is.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> SetSocialProvider(OAuthProviderType provider, string code, string redirect_uri = null, ApiMethodContext context = null)
        {
            return SendApiMethod(() =>
                AppSettings.Client.UserSocial_SetSocialAsync(provider: provider, code: code, redirect_uri: redirect_uri),
                context, nameof(SetSocialProvider));
        }

        public Task<ResultWrapper<ResultModelOfAuthResultModel>> LoginSocialProvider(OAuthProviderType provider, string code, string redirect_uri = null, ApiMethodContext context = null)
        {
            return SendApiMethod(() =>
                AppSettings.Client.UserSocial_LoginSocialV12Async(provider: provider, code: code, redirect_uri: redirect_uri),
                context, nameof(LoginSocialProvider));
        }

        #endregion
    }
}
