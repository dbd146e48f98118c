/*
 * Holds a list of IServiceFilter objects and runs API calls through SendApiMethod. It takes a
 * ServiceContext, the call as a Func returning a Task, and an ApiMethodContext, and returns a
 * ResultWrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Decorators
{
    public interface IServiceDecorator
    {
        IList<IServiceFilter> Filters { get;}
        /// <summary>
        /// One overload takes only a type with a class constraint. The other takes a factory Func
        /// that supplies the filter.
        /// </summary>
        void AddFilter<T>() where T : class, IServiceFilter;
        void AddFilter<T>(Func<T> filterFunc) where T : IServiceFilter;
        void RemoveFilter<T>() where T : IServiceFilter;
        Task<ResultWrapper<TResult>> SendApiMethod<TResult>(
            ServiceContext serviceContext,
            Func<Task<TResult>> apiFunc,
            ApiMethodContext apiContext) where TResult : ResultModel;
        Task<ResultWrapper<ResultModel>> SendApiMethod(
            ServiceContext serviceContext,
            Func<Task<ResultModel>> apiFunc,
            ApiMethodContext apiContext);

    }
}
