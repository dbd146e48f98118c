/*
 * Checks whether two locations are farther apart than a limit in meters. It computes the
 * great-circle central angle with the spherical law of cosines and converts it to meters.
 */
using System;
using MvvmCross.Plugin.Location;

namespace Caldavex.Core.Helpers
{
    public class GeoLocationHelper
    {
        public static bool IsDistanceBetweenPointsMoreThan(MvxGeoLocation location1, MvxGeoLocation location2, int metersRestriction)
        {
            double lng1 = location1.Coordinates.Longitude;
            double lng2 = location2.Coordinates.Longitude;
            double lat1 = location1.Coordinates.Latitude;
            double lat2 = location2.Coordinates.Latitude;
            double theta = lng1 - lng2;

            double dist = Math.Acos(Math.Sin(Deg2Rad(lat1)) * Math.Sin(Deg2Rad(lat2)) +
                           Math.Cos(Deg2Rad(lat1)) * Math.Cos(Deg2Rad(lat2)) * Math.Cos(Deg2Rad(theta)));

            // The angle in degrees becomes nautical miles (60 per degree), then statute miles
            // (×1.1515), then meters (×1609.344). Example: 1 degree of latitude gives 60 × 1.1515
            // × 1609.344 ≈ 111,190 m.
            dist = Rad2Deg(dist);
            dist = dist * 60 * 1.1515;

            dist *= 1.609344 * 1000;

            return dist > metersRestriction;
        }

        private static double Deg2Rad(double deg)
        {
            return deg * Math.PI / 180.0;
        }

        private static double Rad2Deg(double rad)
        {
            return rad / Math.PI * 180.0;
        }
    }
}
