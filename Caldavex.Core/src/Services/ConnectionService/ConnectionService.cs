/*
 * Sends the app's HTTP requests through a lazily created HttpClient, whose pipeline starts with
 * HeadersAdderHandler and ends in the handler made by the constructor's factory. Two header sets
 * are kept. Headers is sent with every request, while OneTimeUseHeaders is attached to the next
 * request that passes through the pipeline and then cleared. GET and POST both delegate to
 * SendAsync, which merges in per-call headers and properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Settings;
using MvvmCross;

namespace Caldavex.Core.Services.ConnectionService
{
    public class ConnectionService : IConnectionService
    {
        public HttpClient HttpClient => _lazyClient.Value;
        /// <summary>
        /// Все время присутствующие заголовки
        /// </summary>
        public IDictionary<string, IEnumerable<string>> Headers { get; }
        /// <summary>
        /// All requests only once use these headers
        /// </summary>
        public IDictionary<string, IEnumerable<string>> OneTimeUseHeaders { get; }
        private readonly Lazy<HttpClient> _lazyClient;

        public ConnectionService(Func<HttpMessageHandler> httpHandlerFunc)
        {
            // The factory runs only when HttpClient is first read. Passing false tells HttpClient
            // not to dispose HeadersAdderHandler when the client itself is disposed.
            _lazyClient = new Lazy<HttpClient>(() => new HttpClient(new HeadersAdderHandler(httpHandlerFunc.Invoke()), false));
            Headers = new Dictionary<string, IEnumerable<string>>();
            OneTimeUseHeaders = new Dictionary<string, IEnumerable<string>>();
        }

        /// <summary>
        /// Merges the persistent and per-call headers, with the per-call value winning on a shared
        /// key, then adds the result to the request. For example, Headers {A:[1], B:[2]} with call
        /// headers {A:[3]} puts A:3 and B:2 on the request.
        /// </summary>
        private void AddRequestHeaders(HttpRequestMessage requestMessage, IDictionary<string, IEnumerable<string>> headers)
        {
            var headersToAdd = new Dictionary<string, IEnumerable<string>>(Headers);
            //Добавляем временно запросу заголовки
            if (headers != null && headers.Any())
            {
                foreach (var (key, value) in headers)
                {
                    headersToAdd[key] = value;
                }
            }
            //Добавляем в запрос то что осталось
            if (headersToAdd != null && headersToAdd.Any())
            {
                foreach (var (key, value) in headersToAdd)
                {
                    // HttpRequestHeaders.Add throws for content headers such as Content-Type and
                    // for values it cannot parse. Because SendAsync is not async, that exception
                    // reaches the caller before anything is sent.
                    requestMessage.Headers.Add(key, value);
                }
            }
        }

        private void AddRequestProperties(HttpRequestMessage requestMessage, IDictionary<string, object> properties)
        {
            if (properties != null && properties.Any())
            {
                foreach (var (key, value) in properties)
                {
                    // Properties travel with the request through the handler pipeline, where inner
                    // handlers can read them.
                    requestMessage.Properties.Add(key, value);
                }
            }
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> SendAsync(string url, HttpMethod method, HttpContent httpContent = null, IDictionary<string, IEnumerable<string>> headers = null, IDictionary<string, object> properties = null, CancellationToken cancellationToken = default)
        {
            var request = new HttpRequestMessage
            {
                RequestUri = new Uri(url),
                Method = method,
                Content = httpContent
            };

            AddRequestHeaders(request, headers);
            AddRequestProperties(request, properties);

            return HttpClient.SendAsync(request, cancellationToken);
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> POST(string url, HttpContent httpContent, IDictionary<string, IEnumerable<string>> headers = null, IDictionary<string, object> properties = null, CancellationToken cancellationToken = default)
        {
            return SendAsync(url, HttpMethod.Post, httpContent, headers, properties, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpResponseMessage> GET(string url, IDictionary<string, IEnumerable<string>> headers = null, IDictionary<string, object> properties = null, CancellationToken cancellationToken = default)
        {
            return SendAsync(url, HttpMethod.Get, null, headers, properties, cancellationToken);
        }

        /// <inheritdoc/>
        public void AddHeader(string key, IEnumerable<string> value, bool oneTimeUse = false)
        {
            // Both sets use Dictionary.Add, so adding a key that is already present throws
            // ArgumentException. RemoveHeader only removes keys from the persistent set.
            if (oneTimeUse)
            {
                OneTimeUseHeaders.Add(key, value);
            }
            else
            {
                Headers.Add(key, value);
            }
        }

        /// <inheritdoc/>
        public void RemoveHeader(string key)
        {
            Headers.Remove(key);
        }

        /// <summary>
        /// Перехватчик сообщений запросов и ответов
        /// </summary>
        private class HeadersAdderHandler : HttpMessageHandler
        {
            /// <summary>
            /// The service is resolved from the IoC container on first use, so the handler reads
            /// whichever IConnectionService is registered when the first request goes out.
            /// </summary>
            private readonly Lazy<IConnectionService> _connectionService;
            private readonly HttpMessageInvoker _messageInvoker;

            public HeadersAdderHandler(HttpMessageHandler handler)
            {
                _messageInvoker = new HttpMessageInvoker(handler);
                _connectionService = new Lazy<IConnectionService>(() => Mvx.IoCProvider.Resolve<IConnectionService>());
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.Headers.Add("User-Agent", AppSettings.Current.Client.Settings.UserAgent);

                foreach (var (key, value) in _connectionService.Value.Headers)
                {
                    // Keys already on the request are skipped, such as those merged in by
                    // AddRequestHeaders. This keeps per-call overrides and avoids sending a
                    // persistent header's values twice.
                    if (!request.Headers.Contains(key))
                    {
                        request.Headers.Add(key, value);
                    }
                }
                foreach (var (key, value) in _connectionService.Value.OneTimeUseHeaders)
                {
                    request.Headers.Add(key, value);
                }
                // Clearing here means the one-time headers are used up by whichever request
                // reaches this handler first. That includes requests sent directly through
                // HttpClient rather than through SendAsync.
                _connectionService.Value.OneTimeUseHeaders.Clear();

                return await _messageInvoker.SendAsync(request, cancellationToken);
            }
        }
    }
}
