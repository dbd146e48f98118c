/*
 * Paged counterpart of the gateway provider. The public GetActualData passes the filter and token
 * through a private step to the overridable LoadData. Its default returns null, so a subclass
 * supplies each page by overriding LoadData.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
	/// <typeparam name="TModel">Тип объекта для кеширования</typeparam>
	/// <typeparam name="TFilter">Тип фильтра для запроса страницы данных</typeparam>
	public abstract class SmartPagedGatewayProvider<TModel, TFilter> : ISmartPagedGatewayProvider<TModel, TFilter>
		where TModel : class 
		where TFilter : class
	{
		public Task<IList<TModel>> GetActualData(TFilter filter, CancellationToken ct)
		{
			return GetActualDataInternal(filter, ct);
		}

		protected virtual Task<IList<TModel>> LoadData(TFilter filter, CancellationToken ct)
		{
			return Task.FromResult<IList<TModel>>(null);
		}

		private Task<IList<TModel>> GetActualDataInternal(TFilter filter, CancellationToken ct)
		{
			return LoadData(filter, ct);
		}
	}
}
