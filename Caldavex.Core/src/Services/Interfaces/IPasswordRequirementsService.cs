/*
 * Declares a single call that fetches the list of password requirements from the public API; it is
 * flagged CheckAuth = false.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// It takes a CancellationToken in place of an ApiMethodContext, so callers cannot pass
    /// per-request API options here.
    /// </summary>
    public interface IPasswordRequirementsService
    {
        /// <summary>
        /// Требования к паролю.
        /// IPasswordRequirementsService.GetRequirements.
        /// </summary>
        /// <param name="ct">Отмена операции.</param>
        /// <returns><see cref="ResultModelOfListOfPasswordRequirementViewModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfListOfPasswordRequirementViewModel>> GetRequirements(CancellationToken ct = default);
    }
}
