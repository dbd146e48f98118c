/*
 * Adds a bearer token to each outgoing request and recovers from 401 responses. A failed response
 * carrying a non-empty X-Caldavex-2FA value becomes a 2FA exception. On a 401, the handler first
 * adopts a newer token pair from the shared ICrossTokenHelper store, if one is found. It then
 * refreshes the token under a semaphore and resends the request once.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Services.ConnectionService
{
    public class OAuthHttpMessageHandler : HttpMessageHandler
    {
        private readonly HttpMessageInvoker _httpMessageInvoker;
        private readonly SemaphoreSlim _semaphoreSlim;

        private readonly Lazy<IUserProvider> _userProviderLazy;

        private ITokenProvider _tokenProvider;
        /// <summary>
        /// The token provider is read from the app settings client on first use; it supplies the
        /// access and refresh tokens and performs the refresh.
        /// </summary>
        private ITokenProvider TokenProvider => _tokenProvider ??= AppSettings.Current.Client;

        public OAuthHttpMessageHandler(HttpMessageHandler httpMessageHandler)
        {
            _httpMessageInvoker = new HttpMessageInvoker(httpMessageHandler);
            // A count of one makes the semaphore a mutex, so concurrent 401 responses refresh the
            // token one at a time.
            _semaphoreSlim = new SemaphoreSlim(1);
            _userProviderLazy = new Lazy<IUserProvider>(() => Mvx.IoCProvider.Resolve<IUserProvider>());
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", TokenProvider.AccessToken);
            var response = await _httpMessageInvoker.SendAsync(request, cancellationToken);

            if (!response.IsSuccessStatusCode)
            {
                // Any non-success response with a non-empty X-Caldavex-2FA value throws, carrying
                // the first non-empty value. Empty values are skipped.
                if (response.Headers.TryGetValues("X-Caldavex-2FA", out var headers))
                {
                    foreach (var header in headers)
                    {
                        if (!string.IsNullOrEmpty(header))
                        {
                            throw new Authentification2FAException(header);
                        }
                    }
                }
            }

            // Because the 2FA check comes first, a 401 with a non-empty X-Caldavex-2FA value never
            // reaches the refresh below.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Проверка наличия обновленного токена в общем хранилище
                if (Mvx.IoCProvider.TryResolve<ICrossTokenHelper>(out var crossTokenHelper))
                {
                    var authModel = crossTokenHelper?.LoadAuthenticationData();
                    // The stored pair is adopted only when it differs from the in-memory tokens.
                    // It replaces the request's bearer and is saved through IUserProvider, but the
                    // refresh below still runs.
                    if (authModel != null
                        && (authModel.AccessToken != _tokenProvider?.AccessToken
                        || authModel.RefreshToken != _tokenProvider?.RefreshToken)
                    )
                    {
                        var crossToken = new OAuthToken(Caldavex.PublicApi.SDK.OAuthProviderType.Caldavex, authModel.AccessToken, authModel.RefreshToken, null, "Bearer");

                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", crossToken.AccessToken);
                        await _userProviderLazy.Value.UpdateOAuthToken(crossToken);
                    }
                }

                await _semaphoreSlim.WaitAsync(cancellationToken);
                try
                {
                    // The refresh goes straight to the inner invoker, so its own request does not
                    // pass back through this handler's 401 logic. Each caller waiting on the
                    // semaphore calls Refresh itself once it gets in.
                    var memoryTokenWasUpdated = await TokenProvider.Refresh((req, ct) => _httpMessageInvoker.SendAsync(req, ct), cancellationToken);

                    if (memoryTokenWasUpdated)
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", TokenProvider.AccessToken);
                        await _userProviderLazy.Value.UpdateOAuthToken(OAuthToken.FromClient(TokenProvider));
                    }
                    else
                    {
                        // A refresh that does not update the token ends in an
                        // AuthentificationException. The finally block still releases the
                        // semaphore.
                        throw new Caldavex.PublicApi.SDK.AuthentificationException(Localize.GetText("Exception.AuthentificationException.Token"));
                    }
                }
                finally
                {
                    _semaphoreSlim.Release();
                }
                // Only one retry is made, and its response is returned even if it is another 401.
                response = await _httpMessageInvoker.SendAsync(request, cancellationToken);
            }

            return response;
        }
    }
}
