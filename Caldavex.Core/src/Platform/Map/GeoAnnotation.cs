/*
 * Represents a map annotation with a fixed id and coordinate, a replaceable marker image and any
 * caller data attached through DataContext. The one-argument constructor generates a fresh GUID
 * string as the id.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.Platform.Map.Interfaces;
using Caldavex.Core.Platform.Map.Models;
using Plugin.Settings;
using System;

namespace Caldavex.Core.Platform.Map
{
	public class GeoAnnotation : IGeoAnnotation
	{
		public GeoAnnotation(GeoCoordinate coordinate) : this(Guid.NewGuid().ToString(), coordinate)
		{ }



		/// <summary>
		/// Each annotation starts with its own ImageModel built from an empty string and null, so
		/// Marker is not null by default.
		/// </summary>
		public ImageModel Marker { get; set; } = new ImageModel(string.Empty, null);

		public GeoAnnotation(string id, GeoCoordinate coordinate)
		{
			Id = id;
			Coordinate = coordinate;
		}

		public GeoCoordinate Coordinate { get; }

		public object DataContext { get; set; }

		public string Id { get; }
	}
}
