using Caldavex.Core.Models;
using Caldavex.Core.Platform.Map.Models;

namespace Caldavex.Core.Platform.Map.Interfaces
{
    /// <summary>
	/// Контракт для сущностей содержащие в себе информацию о координатах.
	/// </summary>
	public interface IGeoAnnotation
    {
        /// <summary>
        /// Identifies the annotation across reloads of the map.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Координаты.
        /// </summary>
        GeoCoordinate Coordinate { get; }

        /// <summary>
        /// Контекст данных.
        /// </summary>
        object DataContext { get; set; }

        /// <summary>
        /// Маркер.
        /// </summary>
        ImageModel Marker { get; }
    }

}
