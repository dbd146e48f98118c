using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Caldavex.Support.Contract.Models
{
    // Client of the support chat API, on the routes of the public API client ("Support_GetMessagesAsync" is GET {BaseUrl}/v1.2/Support/GetMessages, arguments in the query; a model is the JSON body of a POST). Derived messages carry "$type" with their class name.
    public class SupportClient
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new ShortNameBinder()
        };

        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;

        public SupportClient(string baseUrl, HttpClient httpClient)
        {
            _baseUrl = baseUrl;
            _httpClient = httpClient;
        }

        public Task<ResultModelOfListOfOwnedSupportMessage> Support_GetMessagesAsync(DateTime? fromDate, DateTime? toDate, string containsText,
            CancellationToken cancellationToken = default)
        {
            var query = new Dictionary<string, string>
            {
                { nameof(fromDate), fromDate?.ToString("o", CultureInfo.InvariantCulture) },
                { nameof(toDate), toDate?.ToString("o", CultureInfo.InvariantCulture) },
                { nameof(containsText), containsText }
            };
            var queryString = string.Join("&", query.Where(x => x.Value != null).Select(x => $"{x.Key}={Uri.EscapeDataString(x.Value)}"));
            return Send(new HttpRequestMessage(HttpMethod.Get, Url("GetMessages") + (queryString.Length > 0 ? "?" + queryString : string.Empty)), cancellationToken);
        }

        public Task<ResultModelOfListOfOwnedSupportMessage> Support_AddMessageAsync(SupportMessageCreateModel model,
            CancellationToken cancellationToken = default)
        {
            var json = JsonConvert.SerializeObject(model, typeof(SupportMessageCreateModel), SerializerSettings);
            return Send(new HttpRequestMessage(HttpMethod.Post, Url("AddMessage")) { Content = new StringContent(json, Encoding.UTF8, "application/json") },
                cancellationToken);
        }

        private string Url(string action) => $"{_baseUrl?.TrimEnd('/')}/v1.2/Support/{action}";

        private async Task<ResultModelOfListOfOwnedSupportMessage> Send(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    throw await Client.HttpError(response).ConfigureAwait(false);
                }

                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<ResultModelOfListOfOwnedSupportMessage>(text, SerializerSettings);
            }
        }

        private class ShortNameBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName) =>
                typeof(SupportClient).Assembly.GetType(typeof(SupportClient).Namespace + "." + typeName.Split('.').Last());

            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                assemblyName = null;
                typeName = serializedType.Name;
            }
        }
    }
}
