/*
 * Holds a fixed target coordinate, an optional title, and a flag, true by default, for calculating
 * directions from the user's own location.
 */
using Caldavex.Core.Platform.Map.Models;

namespace Caldavex.Core.Contexts
{
    public class MapDirectionContext
    {
        public MapDirectionContext(GeoCoordinate coordinate)
        {
            Coordinate = coordinate;
        }

        public GeoCoordinate Coordinate { get; }
        public bool CalculateDirectionFromMyLocation { get; set; } = true;
        public string Title { get; set; }
    }
}
