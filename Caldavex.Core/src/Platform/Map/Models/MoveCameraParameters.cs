/*
 * Carries the target coordinate and zoom level for moving a map camera.
 */
namespace Caldavex.Core.Platform.Map.Models
{
	public class MoveCameraParameters
	{
		public GeoCoordinate Coordinate { get; set; }

		public float Zoom { get; set; }
	}
}
