/*
 * Cache policies numbered 0 to 2; RequestFirst is the default value 0.
 */
namespace Caldavex.Core.Models
{
    public enum CachePolicy
    {
        RequestFirst = 0,
        CacheFirst = 1,
        UseCacheIfExpired = 2
    }
}
