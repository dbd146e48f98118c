/*
 * Describes whether and how a response may be cached; the parameterless form and Default, which
 * builds a new instance each time, leave caching off.
 */
namespace Caldavex.Core.Models
{
    public class RequestCacheSettings
    {
        public RequestCacheSettings()
        {
        }

        public RequestCacheSettings(int expireInSeconds, bool preferLoadFromCache = false)
        {
            IsCacheable = true;
            ExpireInSeconds = expireInSeconds;
            // preferLoadFromCache true picks UseCacheIfExpired, otherwise CacheFirst; (60) gives a
            // cacheable 60-second CacheFirst setting.
            Policy = preferLoadFromCache ? CachePolicy.UseCacheIfExpired : CachePolicy.CacheFirst;
        }

        public static RequestCacheSettings Default => new()
        {
            IsCacheable = false
        };

        public bool IsCacheable { get; set; }

        public int ExpireInSeconds { get; set; }

        public CachePolicy Policy { get; set; }
    }
}
