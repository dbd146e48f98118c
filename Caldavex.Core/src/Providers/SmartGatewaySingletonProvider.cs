/*
 * Overrides GetActualData only to forward to the base implementation, so it behaves exactly like
 * SmartGatewayProvider.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
	public abstract class SmartGatewaySingletonProvider<TModel> : SmartGatewayProvider<TModel>
		where TModel : class
	{
		public override Task<IEnumerable<TModel>> GetActualData(CancellationToken ct)
		{
			return base.GetActualData(ct);
		}
	}
}
