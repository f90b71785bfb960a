// Stand-in for the flight simulator, not its API: the plain part that RalraVio needs. It holds the
// user aircraft (its starting state from the config), moves it each tick along its heading at its
// speed, has a squawk and a surface type, and holds the objects that the program places.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using geolibrary;

namespace RalraVio
{
    /// <summary>
    /// An object placed in the simulator: degrees, feet, and ground speed in knots.
    /// </summary>
    public class SimObject
    {
        public double lat, lon, alt, heading, pitch, bank, speed;
    }

    public class Simulator
    {
        public sci2.PlayerAC user;
        public int squawk;
        public sci2.SURFACE_TYPE surface = sci2.SURFACE_TYPE.Concrete;
        public Dictionary<uint, SimObject> objects = new Dictionary<uint, SimObject>();
        private uint lastid;

        public Simulator()
        {
            user.title = ConfigurationManager.AppSettings["user_title"];
            user.latitude = setting("user_latitude");
            user.longitude = setting("user_longitude");
            user.altitude = setting("user_altitude");
            user.heading = setting("user_heading");
            user.speed = setting("user_speed");
            user.onground = (int)setting("user_onground");
            squawk = Convert.ToInt32(ConfigurationManager.AppSettings["user_squawk"], 16);
        }

        private static double setting(string key)
        {
            return Convert.ToDouble(ConfigurationManager.AppSettings[key], CultureInfo.InvariantCulture);
        }

        public uint Create(SimObject obj)
        {
            objects[++lastid] = obj;
            return lastid;
        }

        /// <summary>
        /// Moves the user aircraft along its heading for the given seconds at its speed in knots.
        /// </summary>
        public void Tick(double seconds)
        {
            GeoLocation next = geolib.FindPointAtDistanceFrom(new GeoLocation { Latitude = user.latitude, Longitude = user.longitude },
                geolib.DegreesToRadians(user.heading), geolib.NmToKm(user.speed * seconds / 3600));
            user.latitude = next.Latitude;
            user.longitude = next.Longitude;
        }
    }
}
