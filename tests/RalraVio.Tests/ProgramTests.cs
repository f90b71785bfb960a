using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AI_data;
using MySql.Data.MySqlClient;
using pbhConverter;
using Xunit;

namespace RalraVio.Tests
{
    /// <summary>
    /// One program started as Main starts it, with its config, against MariaDB and a network server
    /// played by a TcpListener on 127.0.0.1.
    /// </summary>
    public class StartedProgram
    {
        /// <summary>
        /// xUnit builds this fixture once for the whole ProgramTests class, so every test shares
        /// one running program, one database setup and one network stream.
        /// </summary>
        public sci2 program = new sci2 { squadron = "TST" };
        public StreamReader fromProgram;
        public StreamWriter toProgram;

        public StartedProgram()
        {
            using (MySqlConnection conn = new MySqlConnection(program.connectionstring))
            {
                conn.Open();
                // The deletes run before the inserts so a rerun does not collide with rows left by
                // an earlier run, and Start finds exactly one set of names to look up.
                MySqlCommand cmd = new MySqlCommand("DELETE FROM pirep_squadron WHERE squadron_abbreviation = @sqn; DELETE FROM pirep_wing WHERE wing_abbreviation = 'TW';"
                    + " DELETE FROM pirep_wing_group WHERE wing_group_abbreviation = 'TG';"
                    + " INSERT INTO pirep_squadron (squadron_abbreviation, squadron_name, wing_abbreviation, feg_abbreviation) VALUES (@sqn, 'Test Squadron', 'TW', 'TG');"
                    + " INSERT INTO pirep_wing (wing_abbreviation, wing_name) VALUES ('TW', 'Test Wing');"
                    + " INSERT INTO pirep_wing_group (wing_group_abbreviation, wing_group_name) VALUES ('TG', 'Test Group');", conn);
                cmd.Parameters.AddWithValue("@sqn", program.squadron);
                cmd.ExecuteNonQuery();
            }
            // Port 0 lets the OS choose a free port. The listener is started before Start so the
            // program's connection is not refused.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            program.port = ((IPEndPoint)server.LocalEndpoint).Port;
            program.Start(null);
            // This blocks until the program connects to the listener.
            NetworkStream stream = server.AcceptTcpClient().GetStream();
            // A missing line makes ReadLine throw after 5 s instead of hanging the test.
            stream.ReadTimeout = 5000;
            fromProgram = new StreamReader(stream);
            // With AutoFlush, each Write reaches the program without an explicit flush.
            toProgram = new StreamWriter(stream) { AutoFlush = true };
        }
    }

    public class ProgramTests : IClassFixture<StartedProgram>
    {
        sci2 program;
        StartedProgram started;

        public ProgramTests(StartedProgram started)
        {
            this.started = started;
            program = started.program;
        }

        /// <summary>
        /// Runs a step under a locale whose decimal separator is a comma, then puts the locale back.
        /// </summary>
        static void UnderCommaLocale(Action step)
        {
            // CurrentCulture belongs to the current thread. The finally block restores it even
            // when an assertion inside the step throws.
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                step();
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void StartLooksUpSquadronWingAndGroup()
        {
            Assert.Equal("Test Squadron", program.user.dbsqn_longname);
            Assert.Equal("Test Wing", program.user.dbwing_longname);
            Assert.Equal("Test Group", program.user.dbgroup_longname);
        }

        [Fact]
        public void FlightTimeCountsOnlyAirborneTicks()
        {
            double before = program.user.getflighttime();
            program.sim.user.onground = 1;
            program.Tick();
            program.sim.user.onground = 0;
            program.Tick();
            program.Tick();
            // Flight time is in hours, and only the two airborne ticks count: 2 s is 2/3600 ≈
            // 0.000556 h.
            Assert.Equal(2, (program.user.getflighttime() - before) * 3600, 6);
        }

        [Fact]
        public void PositionGoesOutAsAPilotLine()
        {
            UnderCommaLocale(() =>
            {
                program.Tick();
                // The expected longitude is always formatted with a dot, so the check shows the
                // program ignores the comma locale.
                string lon = string.Format(CultureInfo.InvariantCulture, "{0:F5}", program.sim.user.longitude);
                string[] f;
                // The stream is shared with the other tests, so lines from earlier ticks are
                // skipped until one carries this tick's longitude.
                do
                    f = started.fromProgram.ReadLine().Split(':');
                while (f[5] != lon);
                Assert.Equal(new[] { "@N", program.callsign, "1200", "1" }, f.Take(4));
                Assert.Equal(program.sim.user.latitude, Convert.ToDouble(f[4], CultureInfo.InvariantCulture), 1);
                Assert.Equal(program.sim.user.altitude.ToString(), f[6]);
                pbh_converter pbh = new pbh_converter();
                // Field 8 holds pitch, bank and heading packed into one integer. It is unpacked
                // here and checked to within 0.4 degrees.
                pbh.unpack_pbh(Convert.ToInt64(f[8]));
                Assert.Equal(program.sim.user.heading, pbh.converted_heading, 0.4);
                Assert.Equal("1", f[9]);
                Assert.True(sci2.NorvaVik_ac.ContainsKey(program.callsign));
            });
        }

        [Fact]
        public void TrafficIsPlacedMovedAndDroppedWhenItStopsSending()
        {
            UnderCommaLocale(() =>
            {
                string pbh = new pbh_converter().pack_pbh(0, 0, 180).ToString();
                // Incoming traffic uses the same colon-separated layout as the program's own line,
                // with dots as decimals and ending in CRLF.
                started.toProgram.Write(string.Format("@N:OTHER1:1200:1:-27.50000:153.00000:5000:200:{0}:0\r\n", pbh));
                // The line arrives asynchronously, so this ticks up to 100 times, 20 ms apart,
                // until the program has read it.
                for (int i = 0; i < 100 && !program.traffic.ContainsKey("OTHER1"); i++, Thread.Sleep(20))
                    program.Tick();
                uint id = program.traffic["OTHER1"].Object_ID;
                Assert.Equal(-27.5, program.sim.objects[id].lat);
                Assert.Equal(-27.5, sci2.NorvaVik_ac["OTHER1"].lat);

                started.toProgram.Write(string.Format("@N:OTHER1:1200:1:-27.60000:153.00000:5100:200:{0}:0\r\n", pbh));
                for (int i = 0; i < 100 && program.sim.objects[id].lat != -27.6; i++, Thread.Sleep(20))
                    program.Tick();
                Assert.Equal(-27.6, program.sim.objects[id].lat);
                Assert.Equal(180, program.sim.objects[id].heading, 0.4);

                // Five ticks with no new line from OTHER1 are enough for it to be removed from
                // traffic, the sim and the shared table.
                for (int i = 0; i < 5; i++)
                    program.Tick();
                Assert.False(program.traffic.ContainsKey("OTHER1"));
                Assert.False(program.sim.objects.ContainsKey(id));
                Assert.False(sci2.NorvaVik_ac.ContainsKey("OTHER1"));
            });
        }

        [Fact]
        public void GpsSentenceGoesToTheSettingsAddressAndComesBack()
        {
            int before = UDPPer.LASTPACKET;
            program.Tick();
            // Sending and receiving happen off this thread, so this waits up to about 2 s for the
            // packet counter to move.
            for (int i = 0; i < 100 && UDPPer.LASTPACKET == before; i++)
                Thread.Sleep(20);
            Assert.StartsWith("XGPSRalraVio,", UDPPer.RECIEVEPACKET);
            Assert.True(UDPPer.LASTPACKET > before);
            Assert.True(new UDPPer().isinuse());
        }
    }
}
