using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Services.Decorators
{
    // Runs an API call through the filters ordered by Order: every filter may stop the request, reject the result or turn an exception into its own error. When every filter lets an exception pass, the call is repeated up to MaxRetryCount times and then rethrown.
    public class ServiceDecorator : IServiceDecorator
    {
        public IList<IServiceFilter> Filters { get; } = new List<IServiceFilter>();

        public static void AddDefaultFilters(IServiceDecorator serviceDecorator)
        {
            serviceDecorator.AddFilter<AuthServiceFilter>();
            serviceDecorator.AddFilter<ApiMethodServiceFilter>();
        }

        public void AddFilter<T>() where T : class, IServiceFilter => AddFilter(() => Mvx.IoCProvider.IoCConstruct<T>());

        public void AddFilter<T>(Func<T> filterFunc) where T : IServiceFilter
        {
            RemoveFilter<T>();
            Filters.Add(filterFunc());
        }

        public void RemoveFilter<T>() where T : IServiceFilter
        {
            foreach (var filter in Filters.OfType<T>().ToList())
            {
                Filters.Remove(filter);
            }
        }

        public Task<ResultWrapper<ResultModel>> SendApiMethod(ServiceContext serviceContext, Func<Task<ResultModel>> apiFunc,
            ApiMethodContext apiContext) => SendApiMethod<ResultModel>(serviceContext, apiFunc, apiContext);

        public async Task<ResultWrapper<TResult>> SendApiMethod<TResult>(ServiceContext serviceContext, Func<Task<TResult>> apiFunc,
            ApiMethodContext apiContext) where TResult : ResultModel
        {
            apiContext ??= ApiMethodContext.Default;
            var filters = GetFilters(serviceContext);

            for (var attempt = 0; ; attempt++)
            {
                foreach (var filter in filters)
                {
                    Check(await filter.CanDoRequest(serviceContext, apiContext));
                }

                ResultWrapper<TResult> wrapper;
                try
                {
                    apiContext.CancellationToken.ThrowIfCancellationRequested();
                    wrapper = new ResultWrapper<TResult>(await apiFunc());
                }
                catch (Exception exception)
                {
                    foreach (var filter in filters)
                    {
                        Check(await filter.TryResolveException(serviceContext, exception, apiContext));
                    }

                    if (attempt >= serviceContext.MaxRetryCount || apiContext.CancellationToken.IsCancellationRequested)
                    {
                        throw;
                    }

                    continue;
                }

                foreach (var filter in filters)
                {
                    Check(await filter.ValidateResult(wrapper, apiContext));
                }

                return wrapper;
            }
        }

        private IList<IServiceFilter> GetFilters(ServiceContext serviceContext)
        {
            var filters = Filters.Where(x => serviceContext.ExcludeFilters?.Contains(x.GetType()) != true).ToList();
            foreach (var type in serviceContext.IncludeFilters ?? Type.EmptyTypes)
            {
                if (filters.All(x => x.GetType() != type))
                {
                    filters.Add((IServiceFilter)Mvx.IoCProvider.IoCConstruct(type));
                }
            }

            return filters.OrderBy(x => x.Order ?? int.MaxValue).ToList();
        }

        private static void Check(ServiceFilterResult result)
        {
            if (!result.CanContinue)
            {
                throw result.Exception;
            }
        }
    }
}
