using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Wraps the password endpoints; reset is two steps, ResetStart then ResetConfirm.
    /// </summary>
    public class GatewayPasswordService : BaseService, IGatewayPasswordService
    {
        public GatewayPasswordService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        /// <summary>
        /// Returns an auth result, so a confirmed reset yields a login result as well.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfAuthResultModel>> ResetConfirm(ResetPasswordConfirmModel resetModel, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Password_ResetConfirmAsync(resetModel), context);
        }

        /// <summary>
        /// Returns a confirm-code result for use in the following ResetConfirm call.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> ResetStart(ResetPasswordStartModel startModel, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Password_ResetStartAsync(startModel), context);
        }

        /// <summary>
        /// Setting a password also returns an auth result.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfAuthResultModel>> Set(SetPasswordModel passwordModel, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Password_SetAsync(passwordModel), context);
        }
    }
}
