/*
 * Fetches all active password rules from the API, passing the caller's cancellation token to the
 * SDK call.
 */
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class PasswordRequirementsService : BaseService, IPasswordRequirementsService
    {
        #region Constructor

        public PasswordRequirementsService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfListOfPasswordRequirementViewModel>> GetRequirements(CancellationToken ct)
        {
            // With no context parameter, the call always uses ApiMethodContext.Default, and
            // cancellation reaches the SDK only through ct.
            return SendApiMethod(() =>
                AppSettings.Client.PasswordRequirements_GetAllActiveRulesAsync(ct), ApiMethodContext.Default,
                nameof(GetRequirements));
        }

        #endregion
    }
}
