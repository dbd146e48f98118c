using System;
using Realms;

namespace Caldavex.Core.Services.Extensions
{
    // A cached API response, keyed by request method and address.
    public class ApiCacheModel : RealmObject
    {
        [PrimaryKey]
        public string Key { get; set; }

        public string Content { get; set; }

        public string Headers { get; set; }

        public DateTimeOffset ExpireAt { get; set; }
    }
}
