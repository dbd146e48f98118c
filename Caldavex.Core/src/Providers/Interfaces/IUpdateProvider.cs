/*
 * Asks whether an application update is needed. The token can cancel the check.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IUpdateProvider
    {
        Task<bool> NeedUpdate(CancellationToken ct = default(CancellationToken));
    }
}
