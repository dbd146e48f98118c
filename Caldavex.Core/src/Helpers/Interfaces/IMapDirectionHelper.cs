/*
 * A single call that takes a MapDirectionContext and returns a bool.
 */
using Caldavex.Core.Contexts;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IMapDirectionHelper
    {
        bool Exchange(MapDirectionContext context);
    }
}
