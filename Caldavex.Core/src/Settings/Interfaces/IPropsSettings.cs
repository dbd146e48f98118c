/*
 * Exposes arbitrary named settings as an untyped string-to-object dictionary.
 */
using System.Collections.Generic;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IPropsSettings
    {
        IDictionary<string, object> Props { get; }
    }
}
