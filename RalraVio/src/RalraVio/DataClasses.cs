/*
 * U_AC keeps the user aircraft's state, copied from a sci2.PlayerAC by Update, beside squadron,
 * wing and group details read from MySQL and flight plan strings. The lookups form a chain:
 * getsqnname opens the connection and finds the squadron by dbsqn, then calls getwngname with the
 * wing abbreviation it found, which calls getgrpname with the group abbreviation, so dbsqn must be
 * set first. Air time grows by one per UpdateFlightTime call while airborne. UDPPer binds a
 * listener on port 49002 whose async callback stores the latest text packet in static fields, and
 * keeps a separate send client aimed at broadcast or the ozrunways address.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;
using MySql.Data.MySqlClient;

namespace RalraVio
{
    /// <summary>
    /// Mutable record with public fields; callers read and write them directly, and the lookup
    /// methods fill the db fields in place.
    /// </summary>
    public class U_AC
    {
        public string dbid, dbreg, dbsqnid, dbsqn, dbsqn_longname, dbwingid, dbwing_abbreviation, dbwing_longname, dbgroupid, dbgroup_abbreviation, dbgroup_longname;
        public string dbgrp, dblat, dblon,dbalt, dbheading, dblongname, dbcurrentloc, dbabrv, totalhours, totalflights, title;
        public double latitude, longitude, altitude, heading, pitch, bank, speed;
        public int onground;
        public double airtimer;
        public bool timerstarted;

        public string fsd_callsign = "", fsd_callsignnumb = "", fsd_callsigncombined = "", fsd_plan_type = "", fsd_aircraft_type = "", fsd_flightplan = "", fsd_departure = "", fsd_destination = "";
        public string fsd_altitude = "", fsd_tascruise = "", fsd_deptime = "", fsd_actdeptime = "", fsd_hrsenroute = "", fsd_minenroute = "", fsd_hrsfuel = "";
        public string fsd_minfuel = "", fsd_altairport = "", fsd_remarks = "";
        public bool fsd_ifr, plan_active;

        /// <summary>
        /// Clears the login strings and position to null and zero; the squadron, wing and group ids
        /// and names, attitude, speed, timer and fsd_ fields keep their values.
        /// </summary>
        public void cleardbinfo()
        {
            dbid = null;
            dbreg = null;
            dbsqn = null;
            dbgrp = null;
            dblat = null;
            dblon = null;
            dbalt = null;
            dbheading = null;
            dblongname = null;
            dbcurrentloc = null;
            dbabrv = null;
            totalhours = null;
            totalflights = null;
            latitude = 0D;
            longitude = 0D;
            altitude = 0D;
        }

        /// <summary>
        /// Copies only position, attitude, speed, ground flag and title; database and flight plan
        /// fields are left as they are.
        /// </summary>
        public void Update(sci2.PlayerAC userac)
        {
            title = userac.title;
            latitude = userac.latitude;
            longitude = userac.longitude;
            altitude = userac.altitude;
            heading = userac.heading;
            pitch = userac.pitch;
            bank = userac.bank;
            speed = userac.speed;
            onground = userac.onground;
        }

        /// <summary>
        /// Uses dbsqn as the query key. If several rows match, the last row read wins; if none
        /// match, the fields keep their earlier values. dbgrp gets the same feg_abbreviation as
        /// dbgroup_abbreviation.
        /// </summary>
        public void getsqnname(MySqlConnection conn)
        {
            string sqlq = "Select id, squadron_name, wing_abbreviation, feg_abbreviation from pirep_squadron WHERE squadron_abbreviation = @sab";
            // Opening here is what lets getwngname and getgrpname run their queries on the same
            // connection; called on their own they need conn already open.
            conn.Open();
            MySqlCommand cmd = new MySqlCommand(sqlq, conn);
            MySqlParameter param = new MySqlParameter();
            param.ParameterName = "@sab";
            param.Value = dbsqn;
            cmd.Parameters.Add(param);
            using (cmd)
            {
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    dbsqnid = reader["id"].ToString();
                    dbsqn_longname = reader["squadron_name"].ToString();
                    dbwing_abbreviation = reader["wing_abbreviation"].ToString();
                    dbgroup_abbreviation = reader["feg_abbreviation"].ToString();
                    dbgrp = reader["feg_abbreviation"].ToString();
                }
                // The reader must be closed before getwngname runs, since a MySQL connection
                // allows only one open data reader at a time.
                reader.Close();
            }
            getwngname(conn);
        }

        /// <summary>
        /// Keyed by dbwing_abbreviation, which getsqnname fills; same last-row-wins and no-match
        /// behaviour as the squadron query.
        /// </summary>
        public void getwngname(MySqlConnection conn)
        {
            MySqlCommand wngcmd = new MySqlCommand("Select id, wing_name from pirep_wing WHERE wing_abbreviation = @wab", conn);
            MySqlParameter param = new MySqlParameter();
            param.ParameterName = "@wab";
            param.Value = dbwing_abbreviation;
            wngcmd.Parameters.Add(param);
            using (wngcmd)
            {
                MySqlDataReader reader = wngcmd.ExecuteReader();
                while (reader.Read())
                {
                    dbwingid = reader["id"].ToString();
                    dbwing_longname = reader["wing_name"].ToString();
                }
                reader.Close();
            }
            getgrpname(conn);
        }

        /// <summary>
        /// End of the chain, keyed by dbgroup_abbreviation; the connection is left open.
        /// </summary>
        public void getgrpname(MySqlConnection conn)
        {
            MySqlCommand grpcmd = new MySqlCommand("Select id, wing_group_name from pirep_wing_group WHERE wing_group_abbreviation = @wgab", conn);
            MySqlParameter param = new MySqlParameter();
            param.ParameterName = "@wgab";
            param.Value = dbgroup_abbreviation;
            grpcmd.Parameters.Add(param);
            using (grpcmd)
            {
                MySqlDataReader reader = grpcmd.ExecuteReader();
                while (reader.Read())
                {
                    dbgroupid = reader["id"].ToString();
                    dbgroup_longname = reader["wing_group_name"].ToString();
                }
                reader.Close();
            }
        }

        /// <summary>
        /// airtimer counts airborne UpdateFlightTime calls, so the result is hours only if that
        /// method runs once a second: 5400 calls give 5400 / 3600 = 1.5.
        /// </summary>
        public double getflighttime()
        {
            return airtimer / 3600;
        }

        public void UpdateFlightTime()
        {
            // onground is the value last copied by Update; any nonzero value pauses the count.
            if (onground == 0)
            {
                airtimer++;
            }
        }

        public void ResetAirTimer()
        {
            airtimer = 0;
        }
    }

    /// <summary>
    /// Sends and receives text packets over UDP on one fixed port, sent to broadcast or to the
    /// ozrunways address.
    /// </summary>
    public class UDPPer
    {
        /// <summary>
        /// Evaluated once when the object is built, before start binds, so isinuse reports whether
        /// exactly one listener held port 49002 at that moment.
        /// </summary>
        private bool alreadyinuse = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Where(p => p.Port == PORT_NUMBER).Count() == 1;
        private const int PORT_NUMBER = 49002;
        private UdpClient udp = new UdpClient();
        public UdpClient client = new UdpClient();
        private System.Threading.Thread t;
        private IAsyncResult ar_ = null;

        /// <summary>
        /// Static, so every UDPPer instance shares the latest packet text and counter; each receive
        /// overwrites the previous text.
        /// </summary>
        private static string recievepacket;
        private static int lastpacket;
        private static int lastpacketrequested;

        public bool isinuse()
        {
            if (alreadyinuse)
                return true;
            return false;
        }

        /// <summary>
        /// Rises by one per non-empty packet and returns to zero on stop.
        /// </summary>
        public static int LASTPACKET
        {
            get { return lastpacket; }
        }

        public static string RECIEVEPACKET
        {
            get
            {
                // Reading the packet records the count it belonged to in lastpacketrequested.
                lastpacketrequested = lastpacket;
                return recievepacket;
            }
        }

        /// <summary>
        /// Can run once per instance: ar_ stays set after the first start, even across stop, so a
        /// second call throws.
        /// </summary>
        public void start()
        {
            if (ar_ != null)
                throw new Exception("Already Started, Stop First");
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, PORT_NUMBER));
            StartListening();
        }

        public void stop()
        {
            try
            {
                udp.Close();
                lastpacket = 0;
            }
            catch
            { }
        }

        private void StartListening()
        {
            ar_ = udp.BeginReceive(Receive, new object());
        }

        /// <summary>
        /// Runs on a callback thread when a datagram arrives; it stores the text and re-arms with
        /// StartListening, so listening continues until stop closes the client.
        /// </summary>
        private void Receive(IAsyncResult ar)
        {
            IPEndPoint ip = new IPEndPoint(IPAddress.Any, PORT_NUMBER);
            byte[] bytes;
            try { bytes = udp.EndReceive(ar, ref ip); }
            catch (ObjectDisposedException) { return; } // stop() closed the client under this receive
            // An empty datagram still replaces recievepacket with an empty string but leaves
            // lastpacket unchanged.
            recievepacket = System.Text.Encoding.UTF8.GetString(bytes);
            if (!string.IsNullOrEmpty(recievepacket))
            {
                lastpacket++;
            }
            StartListening();
        }

        public void opensend()
        {
            // Any earlier send client is closed and replaced, and the settings are read again on
            // each call.
            if (client == null)
                client = new UdpClient();
            else
            {
                client.Close();
                client = new UdpClient();
            }
            // IPAddress.Parse throws FormatException if ozrunways is not a valid address; that
            // setting is read only when broadcast is false.
            IPEndPoint ip = new IPEndPoint(Properties.Settings.Default.broadcast ? IPAddress.Broadcast : IPAddress.Parse(Properties.Settings.Default.ozrunways), PORT_NUMBER);
            // Connect sets broadcast, or the ozrunways address, as the default target, so send needs no endpoint.
            client.Connect(ip);
        }

        public void send(string message)
        {
            byte[] requestData = System.Text.Encoding.UTF8.GetBytes(message);
            // Needs opensend first so the client has a default target; without it, or after
            // closesend, Send throws.
            client.Send(requestData, requestData.Length);
        }

        public void closesend()
        {
            // opensend can run again afterwards and replaces the closed client.
            client.Close();
        }
    }
}
