/*
 * Fetches a list of models for a filter asynchronously; both type arguments must be reference
 * types.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public interface ISmartPagedGatewayProvider<TModel, TFilter> where TModel: class where TFilter: class
    {
        Task<IList<TModel>> GetActualData(TFilter filter, CancellationToken ct=default);
    }
}
