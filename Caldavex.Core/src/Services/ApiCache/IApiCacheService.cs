/*
 * Response cache keyed by HttpRequestMessage. TryGet returns stored content and headers through
 * out parameters, and Add stores a response along with an expiry TimeSpan.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.ApiCache
{
    public interface IApiCacheService
    {
        bool TryGet(HttpRequestMessage requestMessage,
            out string responseContent,
            out IDictionary<string, IEnumerable<string>> responseHeaders);

        Task Add(HttpRequestMessage requestMessage, HttpResponseMessage response, TimeSpan expireIn);

        void Clean();
    }
}
