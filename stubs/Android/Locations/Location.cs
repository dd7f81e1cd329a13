// Stand-in for Android.Locations.Location: a position fix (degrees, accuracy in metres) and the
// geodesic distance between two points.
using System;
using Android.OS;

namespace Android.Locations
{
    public class Location : Java.Lang.Object, IParcelable
    {
        internal Location(string provider, double latitude, double longitude, float accuracy)
        {
            Provider = provider;
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
        }

        public string Provider { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        public float Accuracy { get; }

        /// <summary>Writes the distance in metres between the two points into results[0] (haversine on the mean Earth radius).</summary>
        public static void DistanceBetween(double startLatitude, double startLongitude, double endLatitude, double endLongitude, float[] results)
        {
            double lat1 = startLatitude * Math.PI / 180, lat2 = endLatitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (endLongitude - startLongitude) * Math.PI / 180;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            results[0] = (float)(2 * 6371008.8 * Math.Asin(Math.Min(1, Math.Sqrt(h))));
        }
    }
}
