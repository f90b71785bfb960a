/*
 * Tests target motion with xUnit. The first test writes a one-target scenario file, starts the
 * program and ticks it until the target reaches leg 2. It then adds a nearby aircraft entry to
 * start evasion, and removes it to check that the original legs come back. The other two tests
 * build targets directly through TargetAt and drive turn and position updates without ticking a
 * program.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using AI_data;
using geolibrary;
using Xunit;

namespace RalraVio.Tests
{
    public class TargetTests
    {
        static GeoLocation At(double lat, double lon)
        {
            return new GeoLocation { Latitude = lat, Longitude = lon };
        }

        static double Degrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        /// <summary>
        /// Both cur_loc and expect_loc get the same point, so the target starts exactly where it is
        /// expected to be.
        /// </summary>
        static Smart_Targets TargetAt(TGT_TYPE type, GeoLocation loc, double heading_rad, double speed)
        {
            Smart_Targets target = new Smart_Targets(type, 1, new sci2());
            target.cur_loc = target.expect_loc = loc;
            target.cur_gnd_vel = speed;
            target.expect_heading_radians = heading_rad;
            return target;
        }

        [Fact]
        public void TargetFliesItsLegsEvadesInsideItsZoneAndResumes()
        {
            // Leg 1 is just longer than the 90 degree turn at waypoint 1 (0.80 nm at 300 kts);
            // leg 2 is 20 nm south.
            string file = Path.GetTempFileName();
            // All three waypoints end in 10000,300. The first leg runs east along latitude -25;
            // the second runs south along longitude 150.0157.
            File.WriteAllText(file, "fighter -25.00000,150.00000,10000,300 -25.00000,150.01570,10000,300 -25.33333,150.01570,10000,300\n");
            sci2 program = new sci2();
            program.port = 1;
            program.Start(file);
            Smart_Targets target = program.targets.Single();
            SimObject obj = program.sim.objects[target.Object_ID];
            Assert.Equal(90, obj.heading, 1);

            // Ticks at most 200 times, 50 ms apart, and stops as soon as leg_num reaches 2.
            for (int i = 0; i < 200 && target.leg_num != 2; i++, Thread.Sleep(50))
                program.Tick();
            Assert.Equal(2, target.leg_num);
            Assert.Equal(180, obj.heading, 1);
            // A latitude south of -25 and a longitude past 150.01 show the target has turned at
            // waypoint 1.
            Assert.True(obj.lat < -25 && obj.lon > 150.01);

            // The legs are copied before evasion so they can be compared once the chaser is gone.
            sci2.leg[] legs = (sci2.leg[])target.wp_array.Clone();
            // The chaser is placed 10 nm due north (bearing 0) of the target, which is heading
            // 180.
            GeoLocation chaser = geolib.FindPointAtDistanceFrom(target.cur_loc, 0, geolib.NmToKm(10));
            sci2.NorvaVik_ac["CHASER"] = new norvavik_acdata { lat = chaser.Latitude, lon = chaser.Longitude, heading_deg = 180, speed = 100, have_data = true };
            program.Tick();
            Assert.True(target.evadeflag);
            Assert.Equal(0, target.leg_num);
            Assert.True(program.checkinborder(target.zone_array, target.wp_array[0].loc));
            Assert.True(program.checkinborder(target.zone_array, target.wp_array[1].loc));

            sci2.NorvaVik_ac.Remove("CHASER");
            program.Tick();
            Assert.False(target.evadeflag);
            // Only the waypoint locations are compared.
            Assert.Equal(legs.Select(l => l.loc), target.wp_array.Select(l => l.loc));
        }

        [Fact]
        public void OvershootTurnEndsOnTheNextLegHeading()
        {
            // A 150 degree corner at B, sharper than a flyby can take; the target is already within
            // one turn radius of B.
            GeoLocation a = At(-25, 150), b = At(-25, 150.2);
            // Leg a to b bears 90 degrees and c lies 40 km away at 240 degrees, so the corner is
            // 150 degrees.
            GeoLocation c = geolib.FindPointAtDistanceFrom(b, geolib.DegreesToRadians(240), 40);
            Smart_Targets target = TargetAt(TGT_TYPE.fighter, geolib.FindPointAtDistanceFrom(b, geolib.DegreesToRadians(270), 0.5), geolib.radian_bearing(a, b), 300);
            target.start_track(a, b, c, 300, 10000);
            Assert.True(target.overshoot);
            Assert.Equal(TURN_TYPE.overshoot, target.check_turn());
            int steps = 0;
            // Counts the updates until turn_posn_update returns false.
            while (target.turn_posn_update())
                steps++;
            Assert.True(steps > 25);
            Assert.Equal(Degrees(geolib.radian_bearing(b, c)), Degrees(target.expect_heading_radians), 1);
        }

        [Fact]
        public void LastTrackSlowsToAStopOnlyNearItsEnd()
        {
            GeoLocation start = At(-25, 150);
            // The 0.05 nm track should stop within 25 updates; the 5 nm track should keep its
            // speed of 20.
            foreach (double end_nm in new[] { 0.05, 5 })
            {
                Smart_Targets target = TargetAt(TGT_TYPE.gndsea, start, Math.PI / 2, 20);
                GeoLocation end = geolib.FindPointAtDistanceFrom(start, Math.PI / 2, geolib.NmToKm(end_nm));
                // end is passed as both the next and the following point.
                target.start_track(start, end, end, 20, 0);
                target.donotloop = LOOP_TYPE.donotloop_stop;
                target.last_track(start, end, 20, 0, 0);
                for (int i = 0; i < 25; i++)
                {
                    Assert.Equal(TURN_TYPE.donotloop, target.check_turn());
                    target.update_position();
                }
                Assert.Equal(end_nm < 1 ? 0 : 20, target.expect_gnd_vel);
            }
        }
    }
}
