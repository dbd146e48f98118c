/*
 * Holds cache settings per request method in a dictionary guarded by one lock. Register stores
 * settings and Resolve reads them, falling back to RequestCacheSettings.Default for unknown names.
 */
using System.Collections.Generic;
using Caldavex.Core.Models;

namespace Caldavex.Core.Helpers
{
	public class CacheSettingsContainer
    {
        private readonly object _lockObject = new object();
        private readonly Dictionary<string, RequestCacheSettings> _cacheSettings
            = new Dictionary<string, RequestCacheSettings>();

        private static CacheSettingsContainer _instance;
        public static CacheSettingsContainer Instance => _instance ??= new CacheSettingsContainer();

        public void Register(string methodName, int expireInSeconds, bool preferLoadFromCache = false)
        {
            var settings = new RequestCacheSettings(expireInSeconds, preferLoadFromCache);

            lock (_lockObject)
            {
                // The indexer replaces any earlier registration for the same name instead of
                // throwing.
                _cacheSettings[methodName] = settings;
            }
        }

        public RequestCacheSettings Resolve(string methodName)
        {
            RequestCacheSettings result;

            lock (_lockObject)
            {
                _cacheSettings.TryGetValue(methodName, out result);
            }

            // The result stays null when the name was never registered, so the default is
            // returned.
            return result ?? RequestCacheSettings.Default;
        }
    }
}
