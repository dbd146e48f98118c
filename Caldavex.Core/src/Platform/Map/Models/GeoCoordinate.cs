/*
 * Holds a latitude and longitude pair plus optional sensor readings (accuracy, altitude, heading,
 * speed) and a city name. Only latitude and longitude have non-null defaults.
 */
namespace Caldavex.Core.Platform.Map.Models
{
	public class GeoCoordinate
	{
		public GeoCoordinate()
		{ }

		public GeoCoordinate(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public double? Accuracy { get; set; }

		public double? Altitude { get; set; }

		public double? AltitudeAccuracy { get; set; }

		public double? Heading { get; set; }

		public double? HeadingAccuracy { get; set; }

		public double? Speed { get; set; }

		/// <summary>
		/// Each access builds a new (0, 0) instance, so a caller that changes the returned object
		/// does not affect other callers.
		/// </summary>
		public static GeoCoordinate Empty => new GeoCoordinate(0.0, 0.0);

		public string City { get; set; }
	}
}
