/*
 * Puts a bearer access token on any request that has no Authorization header yet. If the response
 * is 401, it asks the token provider to refresh and sends the request once more. A semaphore
 * shared by all requests through this handler lets only one refresh run at a time. The refresh
 * gets a delegate straight to the base SendAsync, so its own calls skip this token logic. Requests
 * that already carry an Authorization header pass through untouched.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    internal class OAuthHttpMessageHandler : HttpClientHandler
    {
        readonly ITokenProvider tokenProvider;
        /// <summary>
        /// An initial count of 1 makes this a mutual-exclusion lock across concurrent SendAsync
        /// calls on the same handler.
        /// </summary>
        readonly SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1);

        public OAuthHttpMessageHandler(ITokenProvider tokenProvider)
        {
            this.tokenProvider = tokenProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.Headers.Authorization != null)
                return await base.SendAsync(request, cancellationToken);

            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokenProvider.AccessToken);
            var response = await base.SendAsync(request, cancellationToken);
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                await semaphoreSlim.WaitAsync(cancellationToken);
                try
                {
                    // Concurrent 401s queue here and each calls Refresh in turn. The header is
                    // replaced with the new token only when Refresh returns true.
                    if (await tokenProvider.Refresh((req, ct) => base.SendAsync(req, ct), cancellationToken))
                    {
                        request.Headers.Remove("Authorization");
                        request.Headers.Add("Authorization", "Bearer " + tokenProvider.AccessToken);
                    }
                }
                finally
                {
                    // The semaphore is released even when Refresh throws.
                    semaphoreSlim.Release();
                }

                // The resend happens whether or not the refresh succeeded, and its response is
                // returned as is, even if it is another 401.
                response = await base.SendAsync(request, cancellationToken);
            }

            return response;
        }
    }
}
