/*
 * A fluent builder around one HttpRequestMessage for a Client. The constructor fixes the URL. And
 * and AddHeader change the request and return the same builder for chaining. A send method then
 * sets the HTTP method and passes the request to the client's SendInternal. Each builder owns
 * exactly one request object, so all changes must be made before sending.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Caldavex.PublicApi.SDK
{
    public class RequestBuilder
    {
        readonly Client client;
        readonly HttpRequestMessage request;

        public RequestBuilder(Client client, string path)
        {
            if (client == null)
            {
                throw new ArgumentNullException(nameof(client));
            }

            this.client = client;
            var url = new StringBuilder();
            // Trailing slashes are trimmed from BaseUrl and the path is appended unchanged, so a
            // base ending in "/v1/" with path "/users" gives ".../v1/users". A path with no
            // leading slash is joined with no separator. A null BaseUrl leaves just the path,
            // which RelativeOrAbsolute accepts as a relative URI.
            url.Append((this.client.BaseUrl != null ? this.client.BaseUrl.TrimEnd('/') : string.Empty)).Append(path);
            // Starts as GET, but every send method sets the method again before sending.
            this.request = new HttpRequestMessage(HttpMethod.Get,
                new Uri(url.ToString(),
                    System.UriKind.RelativeOrAbsolute));
        }

        public RequestBuilder And(Action<HttpRequestMessage> configure)
        {
            if (configure == null)
            {
                throw new ArgumentNullException(nameof(configure));
            }

            configure(this.request);
            return this;
        }

        public RequestBuilder AddHeader(string name, string value)
        {
            // Request headers are tried first. Names that belong on content, such as Content-Type,
            // are rejected there and fall through to the content headers.
            if (!this.request.Headers.TryAddWithoutValidation(name, value))
            {
                if (this.request.Content == null)
                {
                    // An empty StreamContent is created only to hold content headers, so adding
                    // such a header to a request with no body gives it an empty one.
                    this.request.Content = new StreamContent(System.IO.Stream.Null);
                }

                if (!this.request.Content.Headers.TryAddWithoutValidation(name, value))
                {
                    // Reached only when the name fits neither the request headers nor the content
                    // headers.
                    throw new System.ArgumentException("Invalide header", nameof(name));
                }
            }

            return this;
        }

        /// <summary>
        /// The method string is used as given, for example "PATCH" or "DELETE". Like the other send
        /// methods, it passes a default cancellation token.
        /// </summary>
        public async Task<HttpResponseMessage> SendAsync(string method)
        {
            this.request.Method = new HttpMethod(method);
            return await this.client.SendInternal(this.request, default(System.Threading.CancellationToken));
        }

        public async Task<HttpResponseMessage> GetAsync()
        {
            this.request.Method = HttpMethod.Get;
            return await this.client.SendInternal(this.request, default(System.Threading.CancellationToken));
        }

        public async Task<HttpResponseMessage> PostAsync()
        {
            this.request.Method = HttpMethod.Post;
            return await this.client.SendInternal(this.request, default(System.Threading.CancellationToken));
        }

        public async Task<HttpResponseMessage> PutAsync()
        {
            this.request.Method = HttpMethod.Put;
            return await this.client.SendInternal(this.request, default(System.Threading.CancellationToken));
        }
    }
}
