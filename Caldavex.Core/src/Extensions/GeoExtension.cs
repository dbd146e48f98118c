/*
 * Converts a location model to a GeoCoordinate and picks the city that occurs most often across
 * map annotations.
 */
using System.Collections.Generic;
using System.Linq;
using Caldavex.PublicApi.SDK;

using Caldavex.Core.Platform.Map.Models;

namespace Caldavex.Core.Extensions
{
    public static class GeoExtension
    {
        public static GeoCoordinate ToGeoCoordinate(this LocationDataModel locationModel)
        {
            // Both latitude and longitude must be present; otherwise, including for a null model,
            // GeoCoordinate.Empty is returned.
            if (locationModel?.Latitude != null &&
                locationModel?.Longitude != null)
            {
                return new GeoCoordinate(locationModel.Latitude.Value, locationModel.Longitude.Value)
                {
                    City = locationModel?.City?.Name,
                }; 
            }
            else
                return GeoCoordinate.Empty;
        }
        
        public static string CityWithMaxMerchants(this IEnumerable<Platform.Map.GeoAnnotation> annotation)
        {
            // An annotation with a null coordinate or city adds a null key, which is counted like
            // any other city.
            var uniqCitIes = new HashSet<string>(annotation.Select(x=> x.Coordinate?.City));
            var max = 0;
            var result = uniqCitIes.FirstOrDefault();

            foreach (var city in uniqCitIes)
            {
                // Each city is counted by rescanning all annotations, and only a strictly larger
                // count replaces the leader. Ties therefore keep the city met earlier in the set's
                // enumeration: with counts A=2 and B=2, A stays. Empty input returns null.
                var count = annotation.Count(x => x.Coordinate?.City == city);
                if (count > max)
                {
                    max = count;
                    result = city;
                }
            }

            return result;
        }
    }
}
