/*
 * Gateway login, token refresh, and resending of a two-factor confirmation code.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayAuthorizationService
    {
        /// <summary>
        /// Login runs with CheckAuth false and adds TwoFactorAuthenticationServiceFilter. Both
        /// Login and Refresh return a bare Task with no result value.
        /// </summary>
        [Service(CheckAuth = false, MaxRetryCount = 0, IncludeFilters = new []{typeof(TwoFactorAuthenticationServiceFilter)})]
        Task Login(string username, string password, ApiMethodContext context = null, string twoFactorAuthentication = null);

        /// <summary>
        /// Refresh keeps CheckAuth true but drops AuthServiceFilter from its filters.
        /// </summary>
        [Service(CheckAuth = true, MaxRetryCount = 0, ExcludeFilters = new []{ typeof(AuthServiceFilter) })]
        Task Refresh(ApiMethodContext context = null);
        
        Task<ResultWrapper<ResultModel>> ResendConfirmationCode(TwoFactorAuthenticationDataModel twoFactorAuthenticationDataModel, ApiMethodContext context);
    }
}
