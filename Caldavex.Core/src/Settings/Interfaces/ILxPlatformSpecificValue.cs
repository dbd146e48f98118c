/*
 * Generic form of ILxPlatformSpecificValue that adds a typed Value; it is covariant in T.
 */
using Caldavex.Core.Settings.Client;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface ILxPlatformSpecificValue<out T> : ILxPlatformSpecificValue
    {
        T Value { get; }
    }
}
