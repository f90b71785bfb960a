using System;

namespace geolibrary
{
    public class GeoLocation
    {
        public double Latitude;
        public double Longitude;
    }

    /// <summary>
    /// Great-circle helpers on one sphere where 1 nm is 1 minute of arc, so nautical miles, radians
    /// of arc and kilometres agree everywhere.
    /// </summary>
    public static class geolib
    {
        const double EARTH_RADIUS_KM = 6366.71;

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double NmToKm(double nm)
        {
            return nm * 1.852;
        }

        public static double KMToNm(double km)
        {
            return km / 1.852;
        }

        public static double nm2rad(double nm)
        {
            return nm * Math.PI / (180 * 60);
        }

        /// <summary>
        /// Floored modulo, so d_mod(-1, 360) is 359.
        /// </summary>
        public static double d_mod(double a, double b)
        {
            return a - b * Math.Floor(a / b);
        }

        /// <summary>
        /// Initial great-circle bearing from one point to another, in radians from 0 to 2 pi.
        /// </summary>
        public static double radian_bearing(GeoLocation from, GeoLocation to)
        {
            double lat1 = DegreesToRadians(from.Latitude), lat2 = DegreesToRadians(to.Latitude);
            double dlon = DegreesToRadians(to.Longitude - from.Longitude);
            double y = Math.Sin(dlon) * Math.Cos(lat2);
            double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dlon);
            return d_mod(Math.Atan2(y, x), 2 * Math.PI);
        }

        public static double bearing(double lat1, double lon1, double lat2, double lon2)
        {
            return radian_bearing(new GeoLocation { Latitude = lat1, Longitude = lon1 }, new GeoLocation { Latitude = lat2, Longitude = lon2 }) * 180 / Math.PI;
        }

        /// <summary>
        /// Great-circle distance: unit 'N' in nautical miles, 'R' in radians of arc.
        /// </summary>
        public static double getdistance(GeoLocation a, GeoLocation b, char unit)
        {
            double lat1 = DegreesToRadians(a.Latitude), lat2 = DegreesToRadians(b.Latitude);
            double h = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(DegreesToRadians(b.Longitude - a.Longitude) / 2), 2);
            double rad = 2 * Math.Asin(Math.Sqrt(Math.Min(1, h)));
            if (unit == 'R')
                return rad;
            return rad * 180 * 60 / Math.PI;
        }

        /// <summary>
        /// The point reached from start along an initial bearing (radians) after distance_km.
        /// </summary>
        public static GeoLocation FindPointAtDistanceFrom(GeoLocation start, double bearing_rad, double distance_km)
        {
            double d = distance_km / EARTH_RADIUS_KM;
            double lat1 = DegreesToRadians(start.Latitude), lon1 = DegreesToRadians(start.Longitude);
            double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(d) + Math.Cos(lat1) * Math.Sin(d) * Math.Cos(bearing_rad));
            double lon2 = lon1 + Math.Atan2(Math.Sin(bearing_rad) * Math.Sin(d) * Math.Cos(lat1), Math.Cos(d) - Math.Sin(lat1) * Math.Sin(lat2));
            return new GeoLocation { Latitude = lat2 * 180 / Math.PI, Longitude = d_mod(lon2 * 180 / Math.PI + 540, 360) - 180 };
        }

        /// <summary>
        /// Where the great-circle paths from p1 and p2 on the given bearings (radians) cross ahead of
        /// them. Latitude is 99 when they do not: the same path, or no single crossing ahead.
        /// </summary>
        public static GeoLocation GetIntersection(GeoLocation p1, double bearing1_rad, GeoLocation p2, double bearing2_rad)
        {
            GeoLocation none = new GeoLocation { Latitude = 99 };
            double lat1 = DegreesToRadians(p1.Latitude), lat2 = DegreesToRadians(p2.Latitude);
            double dlon = DegreesToRadians(p2.Longitude - p1.Longitude);
            double d12 = getdistance(p1, p2, 'R');
            if (d12 == 0)
                return none;
            double a = Math.Acos(Math.Max(-1, Math.Min(1, (Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(d12)) / (Math.Sin(d12) * Math.Cos(lat1)))));
            double b = Math.Acos(Math.Max(-1, Math.Min(1, (Math.Sin(lat1) - Math.Sin(lat2) * Math.Cos(d12)) / (Math.Sin(d12) * Math.Cos(lat2)))));
            double brg12 = Math.Sin(dlon) > 0 ? a : 2 * Math.PI - a;
            double brg21 = Math.Sin(dlon) > 0 ? 2 * Math.PI - b : b;
            double a1 = bearing1_rad - brg12, a2 = brg21 - bearing2_rad;
            if (Math.Sin(a1) * Math.Sin(a2) <= 0)
                return none;
            double a3 = Math.Acos(-Math.Cos(a1) * Math.Cos(a2) + Math.Sin(a1) * Math.Sin(a2) * Math.Cos(d12));
            double d13 = Math.Atan2(Math.Sin(d12) * Math.Sin(a1) * Math.Sin(a2), Math.Cos(a2) + Math.Cos(a1) * Math.Cos(a3));
            return FindPointAtDistanceFrom(p1, bearing1_rad, d13 * EARTH_RADIUS_KM);
        }
    }
}
