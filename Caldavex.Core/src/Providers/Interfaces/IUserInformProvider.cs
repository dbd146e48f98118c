/*
 * User status and two-step account deregistration: UserDeregistrationSendConfirmCode requests a
 * code, and UserDeregistrationConfirm takes that code along with a reason.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IUserInformProvider
    {
        /// <summary>
        /// Every method here defaults its ApiMethodContext to null.
        /// </summary>
        Task<IList<PersonStatusViewModel>> GetUserStatus(ApiMethodContext context = null);
        Task<SendDeregistrationConfirmCodeResultModel> UserDeregistrationSendConfirmCode(ApiMethodContext context = null);
        Task<ResultWrapper<ResultModel>> UserDeregistrationConfirm(string reason, string confirmCode, ApiMethodContext context = null);
    }
}
