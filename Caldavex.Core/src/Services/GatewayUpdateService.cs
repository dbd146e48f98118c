/*
 * Asks the API for the list of mobile app versions, handing the shared client's call to
 * SendApiMethod with the caller's context and returning the list as received.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class GatewayUpdateService : BaseService, IGatewayUpdateService
    {
        #region Constructor

        public GatewayUpdateService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfListOfMobileVersionViewModel>> GetMobileVersion(ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.Version_GetMobileVersionAsync(),
                context, nameof(GetMobileVersion));
        }

        #endregion
    }
}
