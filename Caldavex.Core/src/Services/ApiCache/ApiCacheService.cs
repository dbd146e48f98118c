using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Caldavex.Core.Repository.Interfaces;
using Caldavex.Core.Services.Extensions;
using Newtonsoft.Json;

namespace Caldavex.Core.Services.ApiCache
{
    // Keeps successful responses in the repository until they expire.
    public class ApiCacheService : IApiCacheService
    {
        private readonly IRepository _repository;

        public ApiCacheService(IRepository repository)
        {
            _repository = repository;
        }

        public bool TryGet(HttpRequestMessage requestMessage, out string responseContent,
            out IDictionary<string, IEnumerable<string>> responseHeaders)
        {
            var model = _repository.Find<ApiCacheModel>(GetKey(requestMessage));
            var found = model != null && model.ExpireAt > DateTimeOffset.UtcNow;
            responseContent = found ? model.Content : null;
            responseHeaders = found ? JsonConvert.DeserializeObject<Dictionary<string, IEnumerable<string>>>(model.Headers) : null;
            return found;
        }

        public async Task Add(HttpRequestMessage requestMessage, HttpResponseMessage response, TimeSpan expireIn)
        {
            if (!response.IsSuccessStatusCode)
            {
                return;
            }

            var headers = response.Headers.Concat(response.Content.Headers).ToDictionary(x => x.Key, x => x.Value);
            _repository.Add(new ApiCacheModel
            {
                Key = GetKey(requestMessage),
                Content = await response.Content.ReadAsStringAsync(),
                Headers = JsonConvert.SerializeObject(headers),
                ExpireAt = DateTimeOffset.UtcNow.Add(expireIn)
            });
        }

        public void Clean() => _repository.RemoveAll<ApiCacheModel>();

        private static string GetKey(HttpRequestMessage requestMessage) => $"{requestMessage.Method} {requestMessage.RequestUri}";
    }
}
