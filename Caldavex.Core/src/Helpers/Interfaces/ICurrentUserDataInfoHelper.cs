/*
 * Updates the current user's data info asynchronously; the cancellation token is optional.
 */
using System.Threading;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface ICurrentUserDataInfoHelper
    {
        Task UpdateDataInfo(CancellationToken cancellationToken = default);
    }
}
