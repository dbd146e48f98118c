/*
 * Recovers from captcha challenges in the HTTP pipeline. When a failed response carries an
 * X-Captcha header, the handler maps the request path to a recaptcha endpoint and asks
 * ICaptchaService for a solution. It then resends a copy of the request with an x-captcha-response
 * header. Responses without that header, or whose URL matches neither a versioned path nor a token
 * path, pass through unchanged. The retry's result is returned as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings;
using MvvmCross;

namespace Caldavex.Core.Services.ConnectionService
{
    public class CaptchaMessageHandler : HttpMessageHandler
    {
        private readonly HttpMessageInvoker _httpMessageInvoker;

        public CaptchaMessageHandler(HttpMessageHandler httpMessageHandler)
        {
            _httpMessageInvoker = new HttpMessageInvoker(httpMessageHandler);
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await this._httpMessageInvoker.SendAsync(request, cancellationToken);

            if (!response.IsSuccessStatusCode && response.Headers.TryGetValues("X-Captcha", out var headers))
            {
                var envUrl = AppSettings.Current.Environment.CaldavexEndpoint.AppUrl;

                // The first alternative takes everything after the last /v<version> segment, and
                // the second catches token endpoints. For example, a request ending in
                // /v1.2/events/list yields method "/events/list", and one ending in /oauth/Token
                // yields "/Token".
                var pattern = new System.Text.RegularExpressions.Regex(@"(.*\/v[0-9\.]+(?<method>\/.*))|(.*(?<auth>\/[Tt]oken))", System.Text.RegularExpressions.RegexOptions.Compiled);
                var match = pattern.Match(request.RequestUri.ToString());

                var methodName = string.Empty;
                if (match.Groups["method"].Success)
                {
                    methodName = match.Groups["method"]?.Value;
                }
                else if (match.Groups["auth"].Success)
                {
                    methodName = match.Groups["auth"]?.Value;
                }

                if (!string.IsNullOrEmpty(methodName))
                {
                    var sb = new System.Text.StringBuilder();
                    // With the first example, the service URL becomes AppUrl without its trailing
                    // slash plus "/v1.2/recaptcha/events/list". A null AppUrl leaves only that
                    // path.
                    var captchaServiceUrl = sb.Append(envUrl?.TrimEnd('/') ?? "").Append("/v1.2/recaptcha" + methodName).ToString();

                    var service = Mvx.IoCProvider.Resolve<ICaptchaService>();
                    var captchaResponse = await service.RequestRecaptcha(captchaServiceUrl);

                    // An empty or null captcha result ends the call with a CaptchaException rather
                    // than returning the failed response.
                    if (!string.IsNullOrEmpty(captchaResponse))
                    {
                        // A fresh copy with buffered content is built for the retry. The captcha
                        // token goes on the content headers when there is a body, and otherwise on
                        // the request headers.
                        var oldRequest = await CloneHttpRequestMessage(request);
                        if (oldRequest.Content != null)
                            oldRequest.Content.Headers.Add("x-captcha-response", captchaResponse);
                        else
                            oldRequest.Headers.Add("x-captcha-response", captchaResponse);

                        return await this._httpMessageInvoker.SendAsync(oldRequest, ApiMethodContext.Default);
                    }
                    else
                    {
                        throw new CaptchaException(Localize.GetText("Errors.Captcha.Title"));
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Copies the method, URI, version, properties and headers to a new request, and reads any
        /// body fully into memory.
        /// </summary>
        private async Task<HttpRequestMessage> CloneHttpRequestMessage(HttpRequestMessage oldRequest)
        {
            HttpRequestMessage request = new HttpRequestMessage(oldRequest.Method, oldRequest.RequestUri);

            var ms = new MemoryStream();
            if (oldRequest.Content != null)
            {
                await oldRequest.Content.CopyToAsync(ms).ConfigureAwait(false);
                // The stream must be rewound here. Otherwise the new StreamContent would start at
                // the end of the buffer and send an empty body.
                ms.Position = 0;
                request.Content = new StreamContent(ms);

                // Copy the content headers
                if (oldRequest.Content.Headers != null)
                {
                    // StreamContent starts with no content headers, so Content-Type and the like
                    // are copied over from the original.
                    foreach (var h in oldRequest.Content.Headers)
                        request.Content.Headers.Add(h.Key, h.Value);
                }
            }

            request.Version = oldRequest.Version;

            foreach (KeyValuePair<string, object> property in oldRequest.Properties)
            {
                request.Properties.Add(property);
            }

            foreach (KeyValuePair<string, IEnumerable<string>> header in oldRequest.Headers)
            {
                // TryAddWithoutValidation copies values verbatim and does not throw on values that
                // the typed header parsers would reject.
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            return request;
        }
    }
}
