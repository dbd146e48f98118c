/*
 * Base for providers whose GetActualData awaits the overridable LoadData; unless a subclass
 * overrides LoadData, the result is null.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
	public abstract class SmartGatewayProvider<TModel> : ISmartGatewayProvider<TModel>
		where TModel : class
	{
		public virtual async Task<IEnumerable<TModel>> GetActualData(CancellationToken ct)
		{
			return await LoadData(ct);
		}

		protected virtual Task<IList<TModel>> LoadData(CancellationToken ct)
		{
			return Task.FromResult<IList<TModel>>(null);
		}
	}
}
