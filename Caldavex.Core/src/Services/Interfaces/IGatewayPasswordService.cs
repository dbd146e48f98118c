/*
 * Gateway password reset and set. All three methods have MaxRetryCount 0. The two reset steps use
 * CheckAuth true, while Set runs with CheckAuth false.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayPasswordService
    {
        /// <summary>
        /// ResetConfirm and Set both return an AuthResultModel, whereas ResetStart returns a
        /// confirm code result.
        /// </summary>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfAuthResultModel>> ResetConfirm(
            ResetPasswordConfirmModel resetModel,
            ApiMethodContext context = null);

        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> ResetStart(
            ResetPasswordStartModel startModel,
            ApiMethodContext context = null);

        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfAuthResultModel>> Set(SetPasswordModel passwordModel,
            ApiMethodContext context = null);
    }
}
