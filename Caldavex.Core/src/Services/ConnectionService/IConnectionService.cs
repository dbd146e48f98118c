/*
 * Sends HTTP requests over an exposed HttpClient. Headers can be given per call or stored through
 * AddHeader.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.ConnectionService
{
    public interface IConnectionService
    {
        /// <summary>
        /// The client is exposed directly, so callers can also send requests outside these methods.
        /// </summary>
        HttpClient HttpClient { get; }

        /// <summary>
        /// SendAsync accepts any HttpMethod. POST and GET are narrower forms: POST requires content
        /// and GET takes none.
        /// </summary>
        Task<HttpResponseMessage> SendAsync(
            string url,
            HttpMethod method,
            HttpContent httpContent = null,
            IDictionary<string, IEnumerable<string>> headers = null,
            IDictionary<string, object> properties = null,
            CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpResponseMessage> POST(
            string url,
            HttpContent httpContent,
            IDictionary<string, IEnumerable<string>> headers = null,
            IDictionary<string, object> properties = null,
            CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpResponseMessage> GET(
            string url,
            IDictionary<string, IEnumerable<string>> headers = null,
            IDictionary<string, object> properties = null,
            CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Values are IEnumerable&lt;string&gt;, so one header name can carry several values, as in
        /// the per-call headers dictionaries.
        /// </summary>
        void AddHeader(string key, IEnumerable<string> value, bool oneTimeUse = false);

        IDictionary<string, IEnumerable<string>> Headers { get; }

        IDictionary<string, IEnumerable<string>> OneTimeUseHeaders { get; }

        void RemoveHeader(string key);
    }
}
