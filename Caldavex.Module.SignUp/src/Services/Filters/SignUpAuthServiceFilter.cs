/*
 * Guards service calls that require authentication and tries to recover when one of them fails
 * with an authentication error. Before a request, if the context asks for an auth check, it passes
 * only when the sign-up provider reports a user. After an authentication failure it re-logs that
 * user through the relogin helper and stores the new OAuth token in the provider. Both steps rely
 * on the provider's current user being the one whose session is being checked.
 */
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.SignUp.Services.Filters
{
    /// <summary>
    /// Фильтр на авторизациюв сервисах
    /// </summary>
    internal class SignUpAuthServiceFilter : IServiceFilter
    {
        private readonly IReloginUserHelper _reloginUserHelper;
        private readonly ISignUpProvider _signUpProvider;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public SignUpAuthServiceFilter(IReloginUserHelper reloginUserHelper, 
            ISignUpProvider signUpProvider)
        {
            _reloginUserHelper = reloginUserHelper;
            _signUpProvider = signUpProvider;
        }

        /// <inheritdoc/>
        public int? Order => 1;

        /// <inheritdoc/>
        public Task<ServiceFilterResult> CanDoRequest(ServiceContext serviceContext, ApiMethodContext apiContext)
        {
            // Requests that do not ask for an auth check are skipped at once, so the provider's
            // user is never read for them.
            if (!serviceContext.CheckAuth)
            {
                return Task.FromResult(ServiceFilterResult.Skip);
            }

            // Only a null IsAnonym fails here: a true value (anonymous) and a false value (signed
            // in) both pass. A null is treated as "no user" and yields a localized authentication
            // error.
            return Task.FromResult(
                _signUpProvider.User.IsAnonym.HasValue
                ? ServiceFilterResult.Skip
                : ServiceFilterResult.Error(new AuthentificationException(Localize.GetText("Exception.AuthentificationException.NoUser"))));
        }

        public Task<ServiceFilterResult> ValidateResult<Response>(ResultWrapper<Response> responseWrapper, ApiMethodContext apiContext) where Response : ResultModel
        {
            return Task.FromResult(ServiceFilterResult.Skip);
        }


        /// <inheritdoc/>
        public async Task<ServiceFilterResult> TryResolveException(ServiceContext serviceContext, System.Exception exception, ApiMethodContext apiContext)
        {
            if (!serviceContext.CheckAuth)
            {
                return ServiceFilterResult.Skip;
            }

            // Only an AuthentificationException thrown directly or wrapped one level deep triggers
            // relogin; a deeper nesting or any other exception is passed on unchanged.
            if (exception is not AuthentificationException 
                && exception.InnerException is not AuthentificationException)
            {
                return ServiceFilterResult.Skip;
            }

            // A failed relogin short-circuits the token update, so UpdateOAuthToken runs only
            // after a successful relogin.
            AuthResultModel authResultModel = await _reloginUserHelper.TryReloginUser(_signUpProvider.User);

            // обновляем в классе профайдера
            var successResult = authResultModel.IsSuccess 
                && await _signUpProvider.UpdateOAuthToken(authResultModel.OAuthToken);

            // The result is Skip only if both the relogin and the token update succeed; otherwise
            // the error carries the relogin's ErrorText.
            return successResult
                        ? ServiceFilterResult.Skip
                        : ServiceFilterResult.Error(new AuthentificationException(authResultModel.ErrorText));
        }
    }
}
