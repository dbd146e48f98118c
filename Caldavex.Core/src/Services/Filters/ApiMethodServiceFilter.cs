/*
 * Checks each API result on its way through the service pipeline and turns a missing result into
 * an exception. Only ValidateResult does any work; the other two hooks always return Skip. A fatal
 * error can also show an alert, and the alert's handle is kept in a field across calls.
 */
using Acr.UserDialogs;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Filters
{
    public class ApiMethodServiceFilter : IServiceFilter
    {
        /// <summary>
        /// Handle of the last alert shown, disposed before the next alert's handle replaces it.
        /// </summary>
        private IDisposable _needUpdateDisposableToken;

        public int? Order => 2;

        public Task<ServiceFilterResult> CanDoRequest(ServiceContext serviceContext, ApiMethodContext apiContext)
        {
            return Task.FromResult(ServiceFilterResult.Skip);
        }

        public Task<ServiceFilterResult> ValidateResult<Response>(ResultWrapper<Response> responseWrapper, ApiMethodContext apiContext)
            where Response : PublicApi.SDK.ResultModel
        {
            // A result that is present, or a context that does not ask for failures to be thrown,
            // passes through untouched.
            if (responseWrapper.HasResult || !apiContext.ThrowResultModel)
            {
                return Task.FromResult(ServiceFilterResult.Skip);
            }

            if (!responseWrapper.IsFatalError)
            {
                return Task.FromResult(ServiceFilterResult.Error(new ApiBusinessResponseException(responseWrapper)));
            }

            // The alert needs both the context flag and a resolvable IUserDialogs. Handled below
            // follows only the context flag, so it stays true even when no dialog service
            // resolved.
            if (apiContext.HandleFatalResult && Mvx.IoCProvider.TryResolve(out IUserDialogs userDialogs))
            {
                _needUpdateDisposableToken?.Dispose();

                _needUpdateDisposableToken = userDialogs.Alert(responseWrapper.MessageError, Localize.GetText("Errors.Title"));
            }

            return Task.FromResult(ServiceFilterResult.Error(new ApiFatalResponseException(responseWrapper)
            {
                Handled = apiContext.HandleFatalResult
            }));
        }

        public Task<ServiceFilterResult> TryResolveException(ServiceContext serviceContext, Exception exception, ApiMethodContext apiContext)
        {
            return Task.FromResult(ServiceFilterResult.Skip);
        }
    }
}
