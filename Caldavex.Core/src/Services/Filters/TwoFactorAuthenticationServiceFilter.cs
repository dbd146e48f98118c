/*
 * Turns a request failure whose inner exception is a two-factor authentication exception into a
 * filter error carrying that exception. Every other hook and exception returns Skip.
 */
using Caldavex.Core.Exceptions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Filters;

public class TwoFactorAuthenticationServiceFilter : IServiceFilter
{
    #region IServiceFilter implementations

    public int? Order => 0;

    public Task<ServiceFilterResult> CanDoRequest(ServiceContext serviceContext, ApiMethodContext apiContext)
    {
        return Task.FromResult(ServiceFilterResult.Skip);
    }

    public Task<ServiceFilterResult> ValidateResult<TResponse>(ResultWrapper<TResponse> responseWrapper,
        ApiMethodContext apiContext) where TResponse : ResultModel
    {
        return Task.FromResult(ServiceFilterResult.Skip);
    }

    public Task<ServiceFilterResult> TryResolveException(ServiceContext serviceContext, Exception exception,
        ApiMethodContext apiContext)
    {
#nullable enable
        // Only the inner exception is checked, so a two-factor exception thrown directly without
        // wrapping falls through to Skip.
        if (exception.InnerException is Authentification2FAException authentification2FA2Exception)
#nullable disable
        {
            // The matched exception is passed on unchanged as the error rather than replaced with
            // a new one.
            return Task.FromResult(ServiceFilterResult.Error(authentification2FA2Exception));
        }

        return Task.FromResult(ServiceFilterResult.Skip);
    }

    #endregion
}
