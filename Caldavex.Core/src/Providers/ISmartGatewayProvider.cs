using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    /// <summary>
    /// Желательно использовать SmartPagedGatewayProvider вместо этого мертвого класса
    /// </summary>
    public interface ISmartGatewayProvider<TModel> where TModel : class
    {
        /// <summary>
        /// Returns the whole current data set without paging; see ISmartPagedGatewayProvider for
        /// the paged form.
        /// </summary>
        Task<IEnumerable<TModel>> GetActualData(CancellationToken ct=default);
    }
}
