/*
 * Filter contract with three hooks: one given the contexts before a request, one given the
 * response wrapper, and one given a thrown exception. Each hook returns a ServiceFilterResult.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Filters
{
    public interface IServiceFilter
    {
        /// <summary>
        /// Order is nullable, so a filter may leave its position unset.
        /// </summary>
        int? Order { get; }
        
        Task<ServiceFilterResult> CanDoRequest(
            ServiceContext serviceContext,
            ApiMethodContext apiContext);

        Task<ServiceFilterResult> ValidateResult<Response>(
            ResultWrapper<Response> responseWrapper,
            ApiMethodContext apiContext) where Response : ResultModel;

        Task<ServiceFilterResult> TryResolveException(
            ServiceContext serviceContext,
            Exception exception,
            ApiMethodContext apiContext);
    }
}
