using System;
using System.Collections.Generic;
using geolibrary;
using RalraVio;

namespace AI_data
{
    public class Smart_Targets
    {
        sci2 MyParent;
        public uint Object_ID;
        public GeoLocation cur_loc;
        public double cur_heading_deg;
        public double cur_pitch_deg;
        public double cur_bank_deg;
        public double cur_gnd_vel;
        public double cur_alt;
        public double cur_airdensity;
        public sci2.SURFACE_TYPE sufacetype;
        public bool allowedonwater;
        public bool allowedonland;
        public double spawned_altabvgnd;
        public GeoLocation expect_loc;
        public double expect_heading_radians;
        public double expect_pitch_deg;
        public double expect_alt;
        public double expect_vertspd;
        public double prev_vertspd;
        public double expect_gnd_vel;

        const double MAX_fighter_turn = 3.5;   //max deg/sec
        const double NORM_fighter_turn = 2;     //normal deg/sec
        const double MIN_fighter_turn = 1.0f;    //min deg/sec circa G6
        const double MAX_fighter_spd = 1000; //kts circa F16 at 100%, @ S/L but use max alt speed
        const double MIN_fighter_spd = 150;   //kts cir F22
        const double MAX_fighter_acc = 4.6;     //g circa F15 at 100%, @ S/L but use altitude where Max speed is possible
        const double NORM_fighter_acc = 2.5555555555555554;  //has to be less than MAX_fighter_acc or will overshoot speed
        const double MAX_fighter_decl = -NORM_fighter_acc;
        const double NORM_fighter_decl = -1.9166666666666667;
        const double MAX_fighter_vertsp = 500;  //knots per minsec ~ 25000ft/min circa SR71
        const double NORM_fighter_vertsp = 100;  //knots per minsec ~ 5000ft/min circa SR71
        const double MAX_fighter_vertsp_acc = 250;  //knots per minsec ~ 25000ft/min circa SR71
        const double NORM_fighter_vertsp_acc = 100 + 100.0 / 6;  //knots per minsec ~ 5000ft/min circa SR71
        const double MAX_fighter_alt = 60000;  //max feet
        const double MIN_fighter_alt = 100; //min feet
        const double MAX_fighter_pitch = 85; //deg
        const double NORM_fighter_pitch = 0.7; //normal degrees at level flight
        const double fighter_detect_range = 75; //detection range
        const double fighter_accel_range = 30; //range to accelerate
        /// <summary>
        /// About 0.0524 rad. Each turn step is this times turn_rate, so turn_rate 2 gives 6 degrees
        /// per step.
        /// </summary>
        double radianspersec_rate1 = geolib.DegreesToRadians(3); //rate 1 turn rate (3 deg/sec)
        const double MAX_airliner_turn = 1.5;   //max deg/sec
        const double NORM_airliner_turn = 1; //normal deg/sec
        const double MIN_airliner_turn = 0.1;    //min deg/se circa B757
        const double MAX_airliner_spd = 450; //kts cir B757/A340-300
        const double MIN_airliner_spd = 130;  //kts circa B757
        const double MAX_airliner_acc = 1.6666666666666667;
        const double NORM_airliner_acc = 1.3333333333333333;
        const double MAX_airliner_decl = -1.1111111111111112;
        const double NORM_airliner_decl = -0.8333333333333334;
        const double MAX_airliner_vertsp = 800.0 / 6;   //knots per minsec ~ 8000ft?min circa B757
        const double NORM_airliner_vertsp = 300 / 6;  //knots per minsec ~ 3000ft?min circa B757
        const double MAX_airliner_vertsp_acc = 50;   //knots per minsec ~ 500ft?min circa B757
        const double NORM_airliner_vertsp_acc = 200.0 / 6;  //knots per minsec ~ 2000ft?min circa B757
        const double MAX_airliner_alt = 42000;  //max feet
        const double MIN_airliner_alt = 1000; //min feet
        const double MAX_airliner_pitch = 30; //deg
        const double NORM_airliner_pitch = 0.7; //normal degrees at level flight
        const double airliner_detect_range = 75; //detection range
        const double airliner_accel_range = 30; //range to accelerate
        const double MAX_gndsea_turn = 4.5;   //max deg/sec
        const double NORM_gndsea_turn = 3; //normal deg/sec
        const double MIN_gndsea_turn = 1.0f;    //min deg/sec
        const double MAX_gndsea_spd = 30; //kts
        const double MIN_gndsea_spd = 5;   //kts
        const double MAX_gndsea_acc = 1.3333333333333333;
        const double NORM_gndsea_acc = MAX_gndsea_acc / 2; //has to be less than MAX_gndsea_acc or will overshoot speed
        const double MAX_gndsea_decl = -2;
        const double NORM_gndsea_decl = -1;
        const double gndsea_detect_range = 30; //detection range
        const double gndsea_accel_range = 15; //range to accelerate

        geolibrary.GeoLocation start_loc, end_loc, next_loc; //start/end coords for positions to fly between start_loc -> end_loc. next_loc used for turn update
        double leg_heading_radians, nextleg_heading_radians, leg_distance_nm, leg_gnd_vel, leg_alt; //leg distance, gnd_vel nm/hour, alt ft
        private double turn_rate, norm_turn_rate, min_turn_rate, max_turn_rate, turn_angle_rad, calc_rate_of_turn, disttoturn_nm, radius_of_turn_nm;  //rate at deg/s, turn angle rad,turn distance nm, radius of turn nm
        private bool turning;  //turning flag
        private int pointstogo, turnpoints, cur_point; //number of linear steps in turn, cur point number
        private GeoLocation turn_centre; //where we are turning about
        private double bearingfmturn_centre;
        private geolibrary.GeoLocation firsttrackpoint; //used for the drop lateral, need to work out first point of turn
        private enum accel_dir { Increase, Decrease, None }; //accelerating, decelerating, not accelerating
        public enum vertspd_dir { Increase, Decrease, None }; // increase altitude, decrease altitude, no altitude change

        private accel_dir accel_flag;
        private double accel, norm_accel, max_accel_spd, decel, max_decel_spd;
        public bool boxed_in;  //flag to keep tgt within zone
        public vertspd_dir vertspd_flag;  //when to increase descending, decending, holding hoz track
        public GeoLocation prev_loc;
        public double min_turndist_nm;
        public bool overshoot;  //overshoot because too sharp to turn
        GeoLocation os_turncentre_loc, os_2ndturncentre_loc;  // turn center if overshoot
        bool os_2ndturn;  //2nd turn for overshoot
        double endofturn_heading_radians;
        private GeoLocation endofturn_loc, endof2ndturn_loc;
        private double os_1st_turnangle_rad, os_2nd_turnangle_rad;
        public bool slew_after_overshoot;  //flag to force overshoot if not enough distance to with hold slew

        private double vertspd_accel;
        private double norm_vertspd_accel;
        private double max_vertspd_accel;
        private double vert_spd;  //climb desc rate in knots per minsec?
        private double vertacc_secs; //time at current vertspd to gain / loose height
        private double slowdown_vertspd;//vertspd when start slow down at other alt
        private bool slow_flag; //slow down at wps
        public LOOP_TYPE donotloop; //whether to loop when last leg or do not loop at last leg for evade functions
        private double disttoend_nm, dist_tostop_nm;  //dist to end of current leg, dist to stop at prepatrol speed
        public bool tgt_stopped; //target will stop at next leg, track function uses distance to target only for allowable bearing error

        public TGT_TYPE tgt_type; //what type of ai target type
        private double max_spd, min_spd, min_alt, max_alt; //max speed in knots, min speed in knots, minalt feet, maxalt feet
        public double pre_evade_spd;
        public double level_pitch_deg, max_pitch_deg; //normal level flight pitch in degrees, max pitch in degrees

        private System.DateTime last_posn;
        public int spawn_time;
        private double secsfromlastposn;

        public sci2.leg[] wp_array; // list of wp legs array
        public int leg_num;  //index of leg we are on
        private int temp_leg_num;  //temp store wp_array wp number in use for ai

        public boundary_list zone_array;//zone area info for ai target
        private sci2.leg[] temp_wp_array = new sci2.leg[1]; //used to store wp_array to store original wp_array if an evade manouvre is carried out
        private bool wparraycreated; //flag if wp_array has been created, needed for ini file
        private sci2.leg[] patrol_wp_array = new sci2.leg[1]; //used to store original wp_array if an patrol manouvre is carried out

        public bool Randomplan;  //ai plane using AI_Errors function for complex maneouvres and wps (wps are in sets of three)
        public bool evadeflag; //flag to set evade mode for aircraft intercepting AI target
        private double evade_detect_range_nm, evade_accel_range_nm; //evade detection distance, evade maneouvre distance in nm
        public bool patrol_flag; //ai plane is in partol mode, i.e. will not use wps

        public Smart_Targets(TGT_TYPE aitype, uint ObjID, sci2 MyParent) //AI_Aircraft class constructor creates variables for class
        {
            this.MyParent = MyParent;
            Object_ID = ObjID;
            turning = false;
            expect_vertspd = 0;  //just to stop heiliplaup "level" flight, i.e. altitude fluctiations of a few meters while waiting for a valid SimConnect_AirDrop
            
            donotloop = LOOP_TYPE.none;  //flag to detect AI_targets Object_ID and to set flag accordingly, Evades use sticky flag to loop back to Fly_ByWaypoint

            tgt_type = aitype;
            switch (aitype)  //aitype, fighter normal aerodynamics, airliner large turn, acceleration, etc, gndsea slow speed and acceleration (slope of land)
            {
                case TGT_TYPE.fighter:
                    max_turn_rate = MAX_fighter_turn;
                    min_turn_rate = MIN_fighter_turn;
                    max_spd = MAX_fighter_spd;
                    min_spd = MIN_fighter_spd;
                    max_alt = MAX_fighter_alt;
                    min_alt = MIN_fighter_alt;
                    norm_accel = accel = NORM_fighter_acc;
                    max_accel_spd = MAX_fighter_acc;
                    decel = NORM_fighter_decl;
                    norm_vertspd_accel = vertspd_accel = NORM_fighter_vertsp_acc;
                    max_vertspd_accel = MAX_fighter_vertsp_acc;
                    vert_spd = NORM_fighter_vertsp;
                    level_pitch_deg = NORM_fighter_pitch;
                    max_pitch_deg = MAX_fighter_pitch;
                    evade_detect_range_nm = fighter_detect_range;
                    evade_accel_range_nm = fighter_accel_range;
                    norm_turn_rate = turn_rate = NORM_fighter_turn;
                    break;
                case TGT_TYPE.airliner:
                    max_turn_rate = MAX_airliner_turn;
                    min_turn_rate = MIN_airliner_turn;
                    max_spd = MAX_airliner_spd;
                    min_spd = MIN_airliner_spd;
                    max_alt = MAX_airliner_alt;
                    min_alt = MIN_airliner_alt;
                    norm_accel = accel = NORM_airliner_acc;
                    max_accel_spd = MAX_airliner_acc;
                    decel = NORM_airliner_decl;
                    norm_vertspd_accel = vertspd_accel = NORM_airliner_vertsp_acc;
                    max_vertspd_accel = MAX_airliner_vertsp_acc;
                    vert_spd = NORM_airliner_vertsp;
                    level_pitch_deg = NORM_airliner_pitch;
                    max_pitch_deg = MAX_airliner_pitch;
                    evade_detect_range_nm = airliner_detect_range;
                    evade_accel_range_nm = airliner_accel_range;
                    norm_turn_rate = turn_rate = NORM_airliner_turn;
                    break;
                case TGT_TYPE.gndsea:
                    max_turn_rate = MAX_gndsea_turn;
                    min_turn_rate = MIN_gndsea_turn;
                    max_spd = MAX_gndsea_spd;
                    min_spd = MIN_gndsea_spd;
                    max_alt = 0;
                    min_alt = 0;
                    norm_accel = accel = NORM_gndsea_acc;
                    max_accel_spd = MAX_gndsea_acc;
                    decel = NORM_gndsea_decl;
                    norm_vertspd_accel = vertspd_accel = 0;
                    max_vertspd_accel = 0;
                    vert_spd = 0;
                    level_pitch_deg = 0;
                    max_pitch_deg = 0;
                    evade_detect_range_nm = gndsea_detect_range;
                    evade_accel_range_nm = gndsea_accel_range;
                    norm_turn_rate = turn_rate = NORM_gndsea_turn;
                    break;
            }
            // Each target gets its own detection and acceleration ranges from a Getparams(-5, +5)
            // offset.
            evade_detect_range_nm += MyParent.ai_params.Getparams(-5, +5);
            evade_accel_range_nm += MyParent.ai_params.Getparams(-5, +5);

            // -1 marks that no leg has been started yet, so the first start_track seeds the
            // expected speed and altitude from the target's current state instead of ramping to
            // them.
            leg_gnd_vel = -1; //to stop altitude and gnd vel in start_track resetting altitude during initial set up wps
            leg_alt = -1;
            slow_flag = false;
            if (aitype == TGT_TYPE.gndsea)
                spawn_time = 4;
            else
                spawn_time = 2;
            zone_array = new boundary_list();
            patrol_flag = false;
        }

        ~Smart_Targets()
        {
        }

        //make array of waypoint legs
        public bool create_wparray(int size)   //make waypoint array if not made  
        {
            // Only the first call allocates the array; later calls leave it as it is and return
            // false.
            if (wparraycreated)
                return false;
            makearray(size);
            return true;

        }

        private void makearray(int size)
        {
            wp_array = new sci2.leg[size];
            wparraycreated = true;
        }


        public double turnrate     //give caller the turn rate in deg/s (negative value means left to right turn in normal cartesian angles)
        {
            get
            {
                // Positive means a clockwise turn, because the sign follows turn_angle_rad. The
                // value is about turn_rate while turning and 0 on straight legs.
                if (turning)
                    return calc_rate_of_turn;
                else
                    return 0;
            }
        }

        public GeoLocation patrol_wp(int leg_number)  //the waypoint legs
        {
            // patrol_wp_array has one entry until start_patrol copies the waypoints, so other
            // indices are out of range before then.
            return patrol_wp_array[leg_number].loc;
        }


        public GeoLocation first_trackpoint    // the first point at which the turn starts after the track
        {
            get
            {
                return firsttrackpoint;
            }
        }

        public void start_track(GeoLocation start_coord, GeoLocation end_coord, GeoLocation next_coord, double speed, double alt) //start a new track between coordinates, inputs ai targets co-ordinates, the end track target committed to, the first track point after the turn, speed in knots, alt in feet
        {
            leg_heading_radians = geolib.radian_bearing(start_coord, end_coord);   //asm utils calc functions/*
            nextleg_heading_radians = geolib.radian_bearing(end_coord, next_coord);   //asm utils calc functions/*
            leg_distance_nm = geolib.getdistance(start_coord, end_coord, 'N');   //asm utils calc functions/*
            prev_loc = start_coord;   //start position
            start_loc = start_coord;  //save start coordinates
            end_loc = end_coord;    ///save end coordinates aka waypoint target
            next_loc = next_coord;  //save next track coordinate for turn calculations
            if (leg_gnd_vel < 0)   //to stop altitude and gnd vel in start_track resetting altitude during initial set up wps
            {
                leg_gnd_vel = speed; //knots nm/hour     //knots nm/hour/nm per minute
                expect_gnd_vel = cur_gnd_vel;//ensure no glitch while ai target loads up
                last_posn = DateTime.Now;// System.DateTime.Now;  //start turn clock for time update
            }
            else
                leg_gnd_vel = speed; //knots nm/hour     //knots nm/hour/nm per minute

            set_accel(); // if need work out / set AI target acceleration

            if (leg_alt < 0)   //to stop altitude and gnd vel in start_track resetting altitude during initial set up wps
            {
                leg_alt = alt; //feet altitude
                // On the first leg the altitude is set directly, so the target does not climb or
                // descend from 0 while its waypoints are set up.
                expect_alt = alt; // avoid loss of altitude while setting waypoints
            }
            else
                leg_alt = alt; //feet altitude

            set_vert_accel();  // if need work out / set AI target altitude change

            //Drop Coordinate calculation stuff
            set_turnrate();  //for evade if required

            disttoturn_nm = this.turn_distance();  //calc turn distance
            // -1 makes turn_posn_update work out the number of arc steps on its first call of the
            // turn.
            pointstogo = -1; //used to calc number of steps in a turn, -1 initally means calculate that
        }


        public void last_track(GeoLocation start_coord, GeoLocation end_coord, double speed, double alt, double end_speed) //start a new track between coordinates, inputs ai targets co-ordinates, the end track target committed to, speed in knots, alt in feet
        {
            leg_heading_radians = geolib.radian_bearing(start_coord, end_coord);   //asm utils calc functions/* when is start = end?
            prev_loc = start_coord;   //start position
            start_loc = start_coord;  //save start coordinates
            end_loc = end_coord;    ///save end coordinates aka waypoint target

            // A nonzero end_speed keeps the given leg speed. A zero end_speed sets a target speed
            // of 0 without starting to slow; check_turn sets Decrease once the target is within
            // dist_tostop_nm.
            if (end_speed != 0)
            {
                leg_gnd_vel = speed; //knots nm/hour     //knots nm/hour/nm per minute
                set_accel(); // if need work out / set AI target acceleration
                dist_tostop_nm = 0;
            }
            else
            {
                leg_gnd_vel = end_speed; //knots nm/hour     //knots nm/hour/nm per minute
                accel_flag = accel_dir.None;
                // Distance covered while slowing from expect_gnd_vel to 0 at one decel step per
                // second: average speed v/2 knots, over v/|decel| seconds. Example: gndsea at 20
                // kts with decel -1 gives 20/7200*20, about 0.056 nm; a fighter at 300 kts with
                // decel -1.9167 gives about 6.5 nm.
                dist_tostop_nm = expect_gnd_vel / (2 * 60 * 60) * (expect_gnd_vel / Math.Abs(decel)); //nm to stop
            }
            leg_distance_nm = geolib.getdistance(start_coord, end_coord, 'N');   //asm utils calc functions/*
            disttoend_nm = leg_distance_nm;

            leg_alt = alt; //feet altitude

            set_vert_accel();  // if need work out / set AI target altitude change
        }

        private void set_accel()
        {
            if (leg_gnd_vel < expect_gnd_vel)    //work out if we need to accelerate, decelerate or none
                accel_flag = accel_dir.Decrease;
            else if (leg_gnd_vel > expect_gnd_vel)
                accel_flag = accel_dir.Increase;
            else
                accel_flag = accel_dir.None;
        }

        private void set_vert_accel()  // if need work out / set AI target altitude change
        {
            // A band of plus or minus 100 ft around leg_alt counts as level, so small altitude
            // differences do not start a climb or descent.
            if (expect_alt < leg_alt - 100)
            {
                if (expect_vertspd < 0)
                {
                    // vertacc_secs is the number of steps needed to go from the current vertical
                    // speed to vert_spd. Example: climbing at 50 while descending at 20 needs
                    // 70/33.3, about 2.1 steps.
                    double vertspd = vert_spd - expect_vertspd;
                    vertacc_secs = vertspd / vertspd_accel;
                }
                else if (expect_vertspd < vert_spd)
                {
                    double vertspd = vert_spd - expect_vertspd;
                    vertacc_secs = vertspd / vertspd_accel;
                } 
                vertspd_flag = vertspd_dir.Increase;
            }
            else if (expect_alt > leg_alt + 100)
            {
                if (expect_vertspd > 0)
                {
                    double vertspd = vert_spd + expect_vertspd;
                    vertacc_secs = vertspd / vertspd_accel;
                }
                else if (-expect_vertspd < vert_spd)
                {
                    double vertspd = vert_spd + expect_vertspd;
                    vertacc_secs = vertspd / vertspd_accel;
                }
                vertspd_flag = vertspd_dir.Decrease;
            }
            else
            {
                vertacc_secs = 0;
                expect_vertspd = 0;
                vertspd_flag = vertspd_dir.None;
            }
        }

        private void set_turnrate() //turnrate left unchanged if evade, else set to normal turn rate
        {
            if (!evadeflag)
                switch (tgt_type)
                {
                    case TGT_TYPE.fighter:
                        // Fighter legs faster than 250 kts turn at the normal rate, slower legs at
                        // the minimum rate. During an evade the rate set by update_chase_waypoints
                        // is kept.
                        if (leg_gnd_vel > MAX_fighter_vertsp_acc)
                            turn_rate = NORM_fighter_turn;
                        else
                            turn_rate = MIN_fighter_turn;
                        break;
                    case TGT_TYPE.airliner:
                        turn_rate = NORM_airliner_turn;
                        break;
                    case TGT_TYPE.gndsea:
                        turn_rate = 2;
                        break;
                    default:
                        break;
                }
        }

        public double turn_distance() //work out distance from end of track where AI fighter is forced to turn
        {
            double temp;

            turn_angle_rad = this.turn_anglelessthan180(leg_heading_radians, nextleg_heading_radians);  //difference between angle of lines less than 180deg in rad

            // Example: 300 kts at turn_rate 2 gives 300/120/pi, about 0.80 nm. Every turn centre,
            // start point and arc below uses this radius, so any change moves all of them
            // together.
            radius_of_turn_nm = (leg_gnd_vel / (60.0f * turn_rate)) / Math.PI; //gnd_vel knots / minute = nm/minute, turn_angle/minute/2pi = rotations needed, radius in nm

            double min_radiusofturn;
            if (Randomplan)
            {
                min_radiusofturn = 5;
                min_turndist_nm = min_radiusofturn * radius_of_turn_nm;
            }
            else
            {
                min_radiusofturn = 2;
                min_turndist_nm = min_radiusofturn * radius_of_turn_nm; //min turn radius is twice radius of turn

            }
            // maxturn_angle = 2*tan(1/min_radiusofturn). With 2 this is 2*tan(0.5), about 1.093
            // rad (62.6 deg); with 5 it is 2*tan(0.2), about 0.405 rad (23.2 deg). Random plans
            // overshoot only on much sharper corners.
            double maxturn_angle = 2 * Math.Tan(1 / min_radiusofturn); //defines above which angle there is an overshoot

            double radiusofturn_km = geolib.NmToKm(radius_of_turn_nm);
            double centreofturn_bearing;
            centreofturn_bearing = geolib.radian_bearing(end_loc, start_loc); //bearing to the current straight line part of track
            // Points perpendicular to the leg on the inside of the turn. For a right turn
            // (positive angle), the back bearing minus 90 degrees equals the leg heading plus 90
            // degrees.
            double shift_centreofturn = geolib.d_mod(centreofturn_bearing + (-Math.Sign(turn_angle_rad) * Math.PI / 2) + 2 * Math.PI, 2 * Math.PI);  //shift point along the bearing

            // An overshoot is planned when the corner is sharper than pi minus maxturn_angle. With
            // min_radiusofturn 2 that is above about 117.4 degrees; with 5 it is above about 156.8
            // degrees. The target then flies two touching arcs of the same radius: the first in
            // the turn direction, the second the other way onto the next leg.
            if (Math.Abs(turn_angle_rad) > Math.PI - maxturn_angle) //Overshoot conditions
            {
                double intersecttrackheading, turntangentheading, temprad, temprad2;
                GeoLocation intermediateloc, diverttrackloc, divercentreloc, dividercentreloc, intermediatetangentloc, intermediatemidtangentloc, os_intermediate2ndtangentloc;
                overshoot = true;
                os_2ndturn = false; //make flag false as it will always overshoot first. If there is not enough distance to the next wp then this false flag will not be retested

                // The next leg heading turned 90 degrees away from the turn direction.
                // turntangentheading is its reverse, which is the heading flown at the end of the
                // second overshoot arc.
                intersecttrackheading = geolib.d_mod(leg_heading_radians + turn_angle_rad - Math.Sign(turn_angle_rad) * Math.PI / 2 + 2 * Math.PI, 2 * Math.PI);//hdg of track tangent to the turn towards the next wp
                turntangentheading = geolib.d_mod(intersecttrackheading - Math.PI + 2 * Math.PI, 2 * Math.PI); //reverse of intersecttrackheading

                intermediateloc = geolib.FindPointAtDistanceFrom(end_loc, centreofturn_bearing, radiusofturn_km); //go back along the track one radius of turn from end_loc
                diverttrackloc = geolib.FindPointAtDistanceFrom(end_loc, intersecttrackheading, radiusofturn_km); //go one radius of turn from end_loc along intersecttrackheading
                divercentreloc = geolib.FindPointAtDistanceFrom(intermediateloc, shift_centreofturn, radiusofturn_km); //centre of first turn, perpendicular one radius of turn from intermediateloc
                dividercentreloc = geolib.GetIntersection(diverttrackloc, nextleg_heading_radians, divercentreloc, intersecttrackheading); //intersection of the next leg with the line from the first turn centre
                if (divercentreloc.Latitude == 99)
                {
                    dividercentreloc = divercentreloc;
                }

                temp = geolib.getdistance(divercentreloc, dividercentreloc, 'R');

                // temp and the nm2rad radius are both angular distances. Acos needs temp to be no
                // more than two turn radii, because values above 1 return NaN.
                temprad = geolib.d_mod(intersecttrackheading + Math.Sign(turn_angle_rad) * Math.Acos(temp / (2 * geolib.nm2rad(radius_of_turn_nm))) + (2 * Math.PI), 2 * Math.PI); //heading from first turn centre to second turn centre
                temprad2 = geolib.d_mod(temprad + Math.Sign(turn_angle_rad) * (Math.PI / 2) + (2 * Math.PI), 2 * Math.PI);  //heading at the end of the first turn

                // The second turn centre is 2 radii from the first along temprad, so the two arcs
                // meet at one tangent point (intermediatetangentloc).
                intermediatemidtangentloc = geolib.FindPointAtDistanceFrom(divercentreloc, temprad, 2 * radiusofturn_km); //centre of second turn
                intermediatetangentloc = geolib.FindPointAtDistanceFrom(divercentreloc, temprad, radiusofturn_km); //end of first turn
                os_intermediate2ndtangentloc = geolib.FindPointAtDistanceFrom(intermediatemidtangentloc, turntangentheading, radiusofturn_km); //end of second turn

                os_turncentre_loc = divercentreloc;
                os_2ndturncentre_loc = intermediatemidtangentloc;
                endofturn_loc = intermediatetangentloc;
                endof2ndturn_loc = os_intermediate2ndtangentloc;
                endofturn_heading_radians = turntangentheading;
                bearingfmturn_centre = geolib.radian_bearing(os_turncentre_loc, intermediateloc);

                Boolean Clockwise;
                Clockwise = turn_angle_rad > 0;
                // os_turn_angle returns an unsigned sweep from 0 to 2*pi in the given direction.
                // The signs make the first arc follow the corner's direction and the second arc
                // turn the opposite way.
                os_1st_turnangle_rad = Math.Sign(turn_angle_rad) * os_turn_angle(leg_heading_radians, temprad2, Clockwise);    //work out first turn angle for overshoot
                os_2nd_turnangle_rad = -Math.Sign(turn_angle_rad) * os_turn_angle(temprad2, nextleg_heading_radians, !Clockwise);
                turn_centre = os_turncentre_loc;
                // From here turn_posn_update steps through the first arc only. The second arc's
                // centre, angle and end point wait in the os_ fields until pointstogo reaches 0.
                turn_angle_rad = os_1st_turnangle_rad;  //make current turn angle 1st turn angle
                // When the next leg is shorter than min_turndist_nm, slew_after_overshoot is set
                // for the caller to act on. It is cleared again on every overshoot plan that has
                // room.
                if (geolib.getdistance(end_loc, next_loc, 'N') < this.min_turndist_nm)   //if not enough distance - wont be for complex targets - then do an aggressive turn all the way around
                {
                    slew_after_overshoot = true;
                }
                else
                {
                    slew_after_overshoot = false;
                }
                temp = radius_of_turn_nm;
                // Overshoot legs start turning one radius before the waypoint. If the leg is
                // shorter than that, 0 is returned and the caller slews instead.
                if (temp < leg_distance_nm)
                    return temp;
                else
                    return 0;
            }
            else   //Standard >= lesthan 2 radius turn condition
            {
                overshoot = false;
                // Distance before the waypoint where a flyby arc of this radius starts.
                // tan(angle/2)*radius, so a 90 degree turn starts one radius early (0.80 nm in the
                // example above) and a 30 degree turn about 0.27 radius early.
                temp = Math.Tan(Math.Abs(turn_angle_rad) / 2) * radius_of_turn_nm; //turn distance from current wp hdg(end_coord) to start of turn
                // A return of 0 means the arc does not fit in this leg. check_turn then reports
                // slewturn instead of a flyby.
                if (temp < leg_distance_nm)
                {
                    GeoLocation wall_init_loc = new GeoLocation();
                    wall_init_loc = geolib.FindPointAtDistanceFrom(end_loc, centreofturn_bearing, geolib.NmToKm(temp));  //tangent line in track (but not accutate, should be ortogonal )
                    turn_centre = geolib.FindPointAtDistanceFrom(wall_init_loc, shift_centreofturn, geolib.NmToKm(radius_of_turn_nm));  //coordinate of centre of turn 
                    bearingfmturn_centre = geolib.radian_bearing(turn_centre, wall_init_loc);
                    return temp;
                }
                return 0;
            }
        }




        public void update_position() //Update_Position: Finds next possible position in world from last update
        {
            prev_vertspd = expect_vertspd; //save to work out expected acceleration
            secsfromlastposn = (DateTime.Now - last_posn).TotalSeconds;  //get time since last position update
            // Gaps longer than 1.9 s, such as the first call or a stall, are treated as 1 s, so
            // the target never jumps far in one step.
            if (secsfromlastposn > 1.9) //if time is too long then set to default value of 1 (sec) for distance calc update
                secsfromlastposn = 1;
            if (secsfromlastposn == 0)
                secsfromlastposn = 0.01;  //avoid divide by 0 stuff

            adjust_speed(accel_flag); //change cur_speed wrt desired speed and accel
            adjust_altitude(vertspd_flag);  //change_cur_alt wrt desired altitude and accel - works on knots/sec for gain in vertical height -> height per timed period
            double unit_dist = 0;
            switch (donotloop) //switch to calculate position of ai aircraft, various ways available dependents on situation flags
            {
                case LOOP_TYPE.none:  //normal track based on distance (calculated from speed) to track to location
                    // Example: 360 kts for 1 s moves 360/3600*1*1.852, about 0.185 km.
                    unit_dist = expect_gnd_vel / 3600 * secsfromlastposn * 1.852;  //3600 knots/(nm/hr)/to find location at NM, last units 1.852 km/nm
                    // The heading is re-aimed from the last position at end_loc on every update,
                    // so any drift is pulled back onto the waypoint.
                    expect_heading_radians = geolib.radian_bearing(prev_loc, end_loc);
                    expect_loc = geolib.FindPointAtDistanceFrom(prev_loc, expect_heading_radians, unit_dist);
                    break;
                case LOOP_TYPE.donotloop://set for last track to hit actual end_loc at end of trip, used in evade to python around target into its 6 o'clock
                    unit_dist = expect_gnd_vel / 3600 * secsfromlastposn * 1.852;  //3600 knots/(nm/hr)/to find location at NM, last units 1.852 km/nm
                    expect_heading_radians = geolib.radian_bearing(prev_loc, end_loc);
                    expect_loc = geolib.FindPointAtDistanceFrom(prev_loc, expect_heading_radians, unit_dist);
                    if (disttoend_nm <= geolib.KMToNm(unit_dist))//nm to end of leg is < distance travelled 
                    {
                        // A point 10000 km ahead on the leg heading keeps the target flying
                        // straight past the end instead of turning back.
                        GeoLocation donotloop_end = geolib.FindPointAtDistanceFrom(cur_loc, leg_heading_radians, 10000);  //place a point far forward to keep going straight past the end of trip
                        this.last_track(cur_loc, donotloop_end, expect_gnd_vel, expect_alt, expect_gnd_vel);  //makes track go straight forward using current speed
                    }
                    break;
                case LOOP_TYPE.donotloop_stop: //stop aircraft
                    if (expect_gnd_vel > 0)
                    {
                        unit_dist = expect_gnd_vel / 3600 * secsfromlastposn * 1.852;  //3600 knots/(nm/hr)/to find location at NM, last units 1.852 km/nm
                        expect_heading_radians = geolib.radian_bearing(prev_loc, end_loc);
                        expect_loc = geolib.FindPointAtDistanceFrom(prev_loc, expect_heading_radians, unit_dist);
                    }
                    else
                    {
                        // Once stopped, the target holds its current position and heading.
                        expect_heading_radians = geolib.DegreesToRadians(cur_heading_deg);
                        expect_loc = cur_loc;
                    }
                    break;
            }//end switch

            // check_turn and the next update measure elapsed time from here.
            last_posn = DateTime.Now;
        }



        public bool turn_posn_update() //turn_posn_update: Finds next possible position in world from last position
        {
            if (pointstogo == -1)
            {
                if (overshoot)  //different for deterministic or random plans
                {
                    // Each turn step sweeps radianspersec_rate1*turn_rate rad, that is 3*turn_rate
                    // degrees. Example: a 90 degree turn at turn_rate 2 is 6 degrees per step,
                    // giving 15 points, and calc_rate_of_turn comes back as about 2 with the sign
                    // of the turn.
                    double temp = (turn_angle_rad / (radianspersec_rate1 * this.turn_rate));  //60 secs of turn in deg 1/min
                    // Truncation makes each step slightly larger than nominal. A turn smaller than
                    // one step gives 0 points, so the pointstogo == 0 branch below ends it on this
                    // same call.
                    turnpoints = (int)Math.Abs(temp);  //turn_angle_rad*57.29/ /60/2;
                    calc_rate_of_turn = turn_angle_rad / turnpoints / (radianspersec_rate1);
                    pointstogo = turnpoints;
                    cur_point = 1;
                }
                else //without overshoot
                {
                    double temp = (turn_angle_rad / (radianspersec_rate1 * this.turn_rate));  //60 secs of turn in deg 1/min
                    turnpoints = (int)Math.Abs(temp);  //turn_angle_rad*57.29/ /60/2;
                    calc_rate_of_turn = turn_angle_rad / turnpoints / (radianspersec_rate1);
                    pointstogo = turnpoints;
                    cur_point = 1;
                }
            }

            if (pointstogo == 0)
            {
                // When the first overshoot arc ends, the second arc's data is loaded and stepping
                // continues. Only after that second arc does the turn finish.
                if (overshoot && !os_2ndturn)
                {
                    os_2ndturn = true; //start second turn of overshoot
                    endofturn_loc = endof2ndturn_loc;
                    endofturn_heading_radians = nextleg_heading_radians; //key flag for end of true
                    turn_centre = os_2ndturncentre_loc;
                    // The second arc starts from wherever the first arc actually ended, not from
                    // the planned tangent point.
                    bearingfmturn_centre = geolib.radian_bearing(os_2ndturncentre_loc, expect_loc);
                    turn_angle_rad = os_2nd_turnangle_rad;
                    double temp = (turn_angle_rad / (radianspersec_rate1 * this.turn_rate));  //60 secs of turn in deg 1/min
                    turnpoints = (int)Math.Abs(temp);  //turn_angle_rad*57.29/ /60/2;
                    calc_rate_of_turn = turn_angle_rad / turnpoints / (radianspersec_rate1);
                    pointstogo = turnpoints;
                    cur_point = 1;

                }  //normal turn end
                else
                {
                    // Clearing turning lets check_turn start a new turn decision on the next leg.
                    turning = false;
                    firsttrackpoint = expect_loc;  //save first track point AFTER TURN to go towards (used for Drop lateral calculation later
                    return false;
                }
            }
            adjust_speed(accel_flag); //change cur_speed wrt desired speed and accel
            adjust_altitude(vertspd_flag);  //change_cur_alt wrt desired altitude and accel
            // The position is placed on the arc from the stored start bearing plus cur_point
            // steps. It moves one step per call whatever time has passed, unlike the straight-leg
            // updates.
            expect_loc = geolib.FindPointAtDistanceFrom(turn_centre, ((bearingfmturn_centre + (double)cur_point * (turn_angle_rad / (double)turnpoints))), geolib.NmToKm(radius_of_turn_nm));  // whether to subtract or add determines direction of turn left or right
            last_posn = DateTime.Now;

            // The heading advances by the same angle per step as the position, so it ends on the
            // exit heading when the last point is reached.
            expect_heading_radians = geolib.d_mod(expect_heading_radians + (turn_angle_rad / (double)turnpoints) + 2 * Math.PI, 2 * Math.PI);

            prev_vertspd = expect_vertspd; //save to work out expected acceleration
            cur_point++;
            pointstogo--;
            return true;
        }


        public TURN_TYPE check_turn()
        {
            GeoLocation temp_loc = new GeoLocation();
            double unit_dist;
            // Snapping prev_loc to the last expected position keeps straight-leg movement
            // continuous with where the turn or update left the target.
            prev_loc = expect_loc; //update movement to track line

            secsfromlastposn = (DateTime.Now - last_posn).TotalSeconds;
            if (secsfromlastposn > 1.9)
                secsfromlastposn = 1.0f;
            unit_dist = expect_gnd_vel / 3600 * secsfromlastposn * 1.852;  //3600 knots/(nm/hr)/to find location at NM, last units 1.852 km/nm
            temp_loc = geolib.FindPointAtDistanceFrom(prev_loc, expect_heading_radians, unit_dist);  //move to next track line pos
            // Measured from where the target will be after the next step, so a step that would
            // pass the waypoint starts the turn now.
            disttoend_nm = geolib.getdistance(end_loc, temp_loc, 'N');  //closure distance

            TURN_TYPE ret;
            //decide when to start turning, on condition that it isnt turning, and that the prediction will take it beyond end of track
            switch (donotloop)
            {
                case LOOP_TYPE.none:
                    if (!turning && disttoturn_nm == 0)  //th no turning is for a slew to waypoint if not enough distance to turn but enough to wait for target, also for the initial straightline before turning
                        ret = TURN_TYPE.slewturn;
                    else if (turning || (disttoturn_nm != 0 && (disttoturn_nm > disttoend_nm || geolib.KMToNm(unit_dist) > disttoend_nm)))  //turn when in range of distance left in track and next track point is further than nm left to travel*/
                    {
                        turning = true;
                        if (overshoot)  //use other criteria to force overshoot only
                            ret = TURN_TYPE.overshoot;
                        else
                            ret = TURN_TYPE.flyby;
                    }
                    else
                        ret = TURN_TYPE.noturn;
                    break;
                case LOOP_TYPE.donotloop: //this for fighter Evade to loop around for 6 O'clock, it only uses one loop and ignores turn stuff
                    ret = TURN_TYPE.donotloop;
                    break;
                case LOOP_TYPE.donotloop_stop:
                    if (expect_gnd_vel > 0)//speed drops to zero for gndsea slow get distance to stop
                    {
                        // Deceleration is switched on only once. After that, adjust_speed brings
                        // the speed down to 0 and clamps it there.
                        if (accel_flag != accel_dir.Decrease)
                            if (disttoend_nm <= dist_tostop_nm)
                                accel_flag = accel_dir.Decrease;
                    }
                    ret = TURN_TYPE.donotloop;
                    break;
                default:
                    ret = TURN_TYPE.noturn;
                    break;
            }
            return ret;
        }


        public norvavik_acdata check_evade()
        {
            norvavik_acdata retval = new norvavik_acdata();  //return value for if have,lat, lon, speed, heading
            retval.have_data = false;  //to determines if have an aircraft to chase. i.e this is an widelly used AircraftInfo class reassigned as a chase data
            GeoLocation lookforaircraft_location = new GeoLocation(); //getthe lat lons of AI_aircraft from chase data
            double AIaircraft_distance, ac_detect_dist = 1000;
            double det_range;

            if (evadeflag)
                det_range = evade_detect_range_nm + 10;  //if already evading then keep evading until det_range+10nm has been exceeded - avoids shaking about with evade detection
            else
                det_range = evade_detect_range_nm;

            foreach (KeyValuePair<string, norvavik_acdata> kvp in sci2.NorvaVik_ac)
            {
                lookforaircraft_location.Latitude = kvp.Value.lat;
                lookforaircraft_location.Longitude = kvp.Value.lon;
                AIaircraft_distance = geolib.getdistance(cur_loc, lookforaircraft_location, 'N');  //get current distance between targets
                // det_range is at most about 90 nm, well below the 1000 nm start value of
                // ac_detect_dist, so the first moving aircraft in range is always taken.
                if (AIaircraft_distance < det_range) //check if aircraft within detection range
                {
                    if (AIaircraft_distance < ac_detect_dist)   //check for nearest aircraft in that region
                    {
                        // Aircraft at 50 kts or less are ignored, even if they are the nearest.
                        if (kvp.Value.speed > 50) //aircraft is moving
                        {
                            ac_detect_dist = AIaircraft_distance;
                            retval = kvp.Value;
                            retval.detect_dist = ac_detect_dist;
                            retval.have_data = true;    //found matching aircraft
                        }
                    }                //end if ac_detect
                }
            }//end foreach
            // have_data stays false when no aircraft is found, and the caller must check it before
            // using the other fields.
            return retval;
        }




        public void start_evade(norvavik_acdata chase_ac) //generate waypoints to positions behind taget untill target outwith 1.5 x evade detection range
        {
            // The waypoints, leg index and speed before the evade are saved here and restored by
            // end_evade. update_chase_waypoints overwrites entries 0 and 1, so wp_array needs at
            // least two legs.
            Array.Resize(ref temp_wp_array, wp_array.Length);
            Array.Copy(wp_array, temp_wp_array, wp_array.Length);
            temp_leg_num = leg_num;  //get desired leg pos
            pre_evade_spd = cur_gnd_vel;  //could initially be slowing down so save actual speed and revert to it after evade if > default preevade_spd
            update_chase_waypoints(chase_ac);
        }
        public void end_evade()
        {
            // Only waypoints closer than 10000 nm can be chosen as the rejoin leg. If none is,
            // leg_num keeps its evade value.
            Array.Copy(temp_wp_array, wp_array, temp_wp_array.Length);
            double least_distance = 10000, curdist;
            GeoLocation temploc;
            for (int i = 0; i < wp_array.Length; i++)  //start_track needs leg_num to point to last wp_array[] otherwise it will go through the wp list before going to TGT for an attack run
            {
                curdist = geolib.getdistance(cur_loc, wp_array[i].loc, 'N');
                if (curdist < least_distance)
                {
                    least_distance = curdist;
                    leg_num = i;  //last wp
                }
            }
            turn_rate = norm_turn_rate;  //get back to normal deg/s turn
            accel = norm_accel;
            vertspd_accel =  norm_vertspd_accel;  //knots /minute == nm/minute2 (needs to be divided by 60 * 60 for knots per sec)
            radius_of_turn_nm = (cur_gnd_vel / (60.0f * turn_rate)) / Math.PI; //gnd_vel knots / minute = nm/minute, turn_angle/minute/2pi = rotations needed, radius in nm

            temploc = new GeoLocation();
            // The target first flies 5 turn radii straight along its current heading, then turns
            // toward the nearest original waypoint.
            temploc = geolib.FindPointAtDistanceFrom(cur_loc, geolib.DegreesToRadians(cur_heading_deg), geolib.NmToKm(5 * radius_of_turn_nm));
            start_track(cur_loc, temploc, wp_array[leg_num].loc, wp_array[leg_num].speed, wp_array[leg_num].alt);//sets the track leading to wp_array[leg_num] otherwise it will go through the wp list before going to WP for an attack run
            // leg_num steps back one, with 0 wrapping to the last index.
            leg_num = leg_num - 1 < 0 ? wp_array.Length - 1 : leg_num - 1;
        }
        public void update_chase_waypoints(norvavik_acdata chase_ac)  //update only 1/10th of detection range
        {
            GeoLocation pnt1 = new GeoLocation(), pnt2 = new GeoLocation();
            // This is the bearing from the chasing aircraft to this target, in degrees. Projecting
            // along it moves pnt2 away from the chaser.
            double bearing_to_target = geolib.bearing(chase_ac.lat, chase_ac.lon, cur_loc.Latitude, cur_loc.Longitude);

            double chasebrgerr, chasedist, chasealterr;
            if (tgt_type == TGT_TYPE.gndsea)
            {
                chasebrgerr = MyParent.ai_params.Getparams(360); //chase plane can be in and position after the first wp
                chasedist = geolib.NmToKm(1);  //chase plane will be within 1 nm of AI target unit
                chasealterr = geolib.NmToKm(3); //plane will be with 3nm behind the first wp
            }
            else
            {
                chasebrgerr = bearing_to_target + MyParent.ai_params.Getparams(-15, 15); //chase plane can be forward of target by ate most 15 degress of target hdg
                chasedist = geolib.NmToKm(3);  //chase plane will be within 3 nm of AI target unit
                chasealterr = geolib.NmToKm(10); //plane will be with 10nm behind the first wp
            }
            pnt1 = geolib.FindPointAtDistanceFrom(cur_loc, geolib.DegreesToRadians(cur_heading_deg), chasedist);  //vector along target hdg
            pnt2 = geolib.FindPointAtDistanceFrom(pnt1, geolib.DegreesToRadians(chasebrgerr), chasealterr);  //projection at chase bearing
            if (boxed_in)  //AI plane is getting out of its box
            {
                // Points that leave the zone are replaced by find_wp points. pnt2 is drawn
                // relative to the replaced pnt1 so the two legs stay together.
                if (!MyParent.checkinborder(zone_array, pnt1))
                    pnt1 = MyParent.find_wp(zone_array, min_turndist_nm, cur_loc); //just grab a random waypoint inside the box - dont need to be accurate so long as it is inside the box
                if (!MyParent.checkinborder(zone_array, pnt2))
                    pnt2 = MyParent.find_wp(zone_array, min_turndist_nm, pnt1); //just grab a random waypoint inside the box - dont need to be accurate so long as it is inside the box
            }
            // Maximum acceleration stays in force for the whole evade. Only end_evade sets it back
            // to normal.
            accel = max_accel_spd;  //up accel to burn the rubber
            double alt;
            // Inside evade_accel_range_nm the target uses maximum turn and vertical acceleration
            // and a new Getparams altitude between min_alt and max_alt. Further out it keeps
            // normal rates and its current altitude.
            if (chase_ac.detect_dist < evade_accel_range_nm)//UGuard to fire
            {
                vertspd_accel = max_vertspd_accel;
                turn_rate = max_turn_rate;  //set to max
                alt = MyParent.ai_params.Getparams(min_alt, max_alt);
            }
            else
            {
                vertspd_accel = norm_vertspd_accel;
                turn_rate = norm_turn_rate;  //set to normal
                alt = cur_alt;
            }
            if (tgt_type == TGT_TYPE.gndsea)
                alt = temp_wp_array[0].alt;

            wp_array[0].loc = pnt1;
            wp_array[0].alt = alt; //continue with current alt as heliplane needs to take off and landing at different alt
            wp_array[0].onground = temp_wp_array[0].onground;  //continue with current alt as heliplane needs to take off and landing at different alt

            // Normalised to the range -180 to 180. Example: chaser heading 350 with a bearing of
            // 10 gives 340, which becomes -20.
            double chaseheading_error = geolib.d_mod(chase_ac.heading_deg - bearing_to_target + 360, 360);  //ie if chase ac has hdg 359 and tgt is 1 degree then this = 358, so subtract 360 to get -1
            chaseheading_error = chaseheading_error > 180 ? chaseheading_error - 360 : chaseheading_error;


            if (Math.Abs(chaseheading_error) <= 30)//chase aircraft heading within 30 deg of evade target ship
            {
                if (chase_ac.speed < max_spd)  //chase speed < max speed
                    wp_array[0].speed = chase_ac.speed > pre_evade_spd ? chase_ac.speed : pre_evade_spd;  //only want to force spd if faster rather than dieing down
                else  //if faster then set max speed
                    wp_array[0].speed = max_spd;
            }
            else
                wp_array[0].speed = pre_evade_spd;  //clear evade, resume speed before evade

            wp_array[1].loc = pnt2;
            wp_array[1].alt = alt; //continue with current alt as heliplane needs to take off and landing at different alt
            wp_array[1].onground = wp_array[0].onground;
            wp_array[1].speed = wp_array[0].speed;
        }

        public void start_patrol()
        {
            Array.Resize(ref patrol_wp_array, wp_array.Length);
            Array.Copy(wp_array, patrol_wp_array, wp_array.Length);
        }

        /// <summary>
        /// Returns the signed shortest turn in radians, positive for clockwise. Example: from 350
        /// to 10 degrees gives +20 degrees. A difference of exactly pi falls through to 0. It also
        /// writes the turn_angle_rad field.
        /// </summary>
        private double turn_anglelessthan180(double cur_heading_radians, double desired_heading_radians)
        {
            //calculate turnangle minus 360 degrees artithmetic wrap around, i.e -ve angles have max value and converse
            if (desired_heading_radians - cur_heading_radians < 0 && Math.Abs(desired_heading_radians - cur_heading_radians) < Math.PI) //N-S line overlap problem?
                turn_angle_rad = -Math.Abs(desired_heading_radians - cur_heading_radians);
            else if (desired_heading_radians - cur_heading_radians < 0 && Math.Abs(desired_heading_radians - cur_heading_radians) > Math.PI) //102.06km / 60 = 1.7 km /min /(220/60) = 0.46 / 3 (eg turn_angle/3 deg/sec) = 0.15 km turn radius / 2pi = 0.0243km = 24.3m turn radius
                turn_angle_rad = 2 * Math.PI - Math.Abs(desired_heading_radians - cur_heading_radians);
            else if (desired_heading_radians - cur_heading_radians > 0 && Math.Abs(desired_heading_radians - cur_heading_radians) < Math.PI)
                turn_angle_rad = Math.Abs(desired_heading_radians - cur_heading_radians);
            else if (desired_heading_radians - cur_heading_radians > 0 && Math.Abs(desired_heading_radians - cur_heading_radians) > Math.PI)
                turn_angle_rad = -(2 * Math.PI - Math.Abs(desired_heading_radians - cur_heading_radians));
            else
                turn_angle_rad = 0;
            return turn_angle_rad;
        }
        /// <summary>
        /// Unsigned sweep in one fixed direction. From 350 to 10 degrees it is 20 degrees clockwise
        /// or 340 degrees anticlockwise; equal headings give 0.
        /// </summary>
        private double os_turn_angle(double cur_heading_radians, double desired_heading_radians, Boolean Clockwise) //make turn right angle turns 90deg/4deg/s?
        {
            double outputval = 0;

            if (cur_heading_radians - desired_heading_radians < 0)
            {
                if (Clockwise)
                    outputval = Math.Abs(cur_heading_radians - desired_heading_radians);
                else
                    outputval = 2 * Math.PI - Math.Abs(cur_heading_radians - desired_heading_radians);
            }
            if (cur_heading_radians - desired_heading_radians > 0)
            {
                if (Clockwise)
                    outputval = 2 * Math.PI - Math.Abs(cur_heading_radians - desired_heading_radians);
                else
                    outputval = Math.Abs(cur_heading_radians - desired_heading_radians);
            }
            return outputval;
        }


        /// <summary>
        /// Speed changes by one accel or decel step per call, not scaled by elapsed time. The last
        /// step can pass leg_gnd_vel by up to one step.
        /// </summary>
        private void adjust_speed(accel_dir accel_flag)
        {
            switch (accel_flag)
            {
                case accel_dir.Increase:
                    if (expect_gnd_vel < leg_gnd_vel)
                        expect_gnd_vel = expect_gnd_vel + accel;
                    break;
                case accel_dir.Decrease:
                    if (expect_gnd_vel > leg_gnd_vel)
                    {
                        expect_gnd_vel = expect_gnd_vel + decel;
                        if (expect_gnd_vel < 0)
                            expect_gnd_vel = 0;  //avoid negative speed
                    }
                    break;
                case accel_dir.None:
                    break;
            }
        }

        private void adjust_altitude(vertspd_dir vertspd_flag)
        {
            switch (vertspd_flag)
            {
                case vertspd_dir.Increase:  //gaining height

                    // Braking distance is expect_vertspd squared over 2*vertspd_accel. Example: an
                    // airliner at vert_spd 50 with accel 33.3 starts easing off 37.5 ft short of
                    // leg_alt.
                    if (expect_alt + 1 < leg_alt - Math.Pow(expect_vertspd, 2) / (vertspd_accel * 2) && !slow_flag)
                    {
                        if (expect_vertspd < vert_spd)
                            expect_vertspd = expect_vertspd + vertspd_accel;
                        expect_alt = expect_alt + expect_vertspd;
                        if (expect_alt > leg_alt)
                            expect_alt = leg_alt;
                    }
                    else if (leg_alt > expect_alt)
                    {
                        if (!slow_flag)
                        {
                            slow_flag = true;
                            slowdown_vertspd = expect_vertspd;
                        }
                        // While easing off, the climb rate drops by slowdown_vertspd/vertacc_secs
                        // per call. When it would go negative, the target snaps to leg_alt and the
                        // slow phase is cleared.
                        expect_vertspd = expect_vertspd - slowdown_vertspd / vertacc_secs;
                        if (expect_vertspd < 0)
                        {
                            expect_vertspd = 0;
                            expect_alt = leg_alt;
                            slow_flag = false;
                        }
                        else
                            expect_alt = expect_alt + expect_vertspd;
                    }
                    else
                    {
                        expect_vertspd = 0;
                        expect_alt = leg_alt;
                        slow_flag = false;
                    }
                    // 6082 ft per nm turns ground speed into ft/min, and 1 percent of that is one
                    // degree. Example: at 300 kts this is 304 ft/min per degree, so a vert speed
                    // of 50 (3000 per minute) adds about 9.9 degrees to the level pitch.
                    double vert_spd_pic_dec = 0.01 * expect_gnd_vel * 6082 / 60; //1 per 100 nm
                    expect_pitch_deg = level_pitch_deg + expect_vertspd * 60 / vert_spd_pic_dec;
                    if (expect_pitch_deg > max_pitch_deg)
                        expect_pitch_deg = max_pitch_deg;
                    break;
                case vertspd_dir.Decrease:  //losing height

                    if (expect_alt - 1 > leg_alt + Math.Pow(expect_vertspd, 2) / (vertspd_accel * 2) && !slow_flag)
                    {
                        if (-expect_vertspd < vert_spd)
                            expect_vertspd = expect_vertspd - vertspd_accel;
                        expect_alt = expect_alt + expect_vertspd;
                        if (expect_alt < leg_alt)
                            expect_alt = leg_alt;
                    }
                    else if (leg_alt < expect_alt)
                    {
                        if (!slow_flag)
                        {
                            slow_flag = true;
                            slowdown_vertspd = expect_vertspd;
                        }
                        expect_vertspd = expect_vertspd - slowdown_vertspd / vertacc_secs;
                        if (expect_vertspd > 0)
                        {
                            expect_vertspd = 0;
                            expect_alt = leg_alt;
                            slow_flag = false;
                        }
                        else
                            expect_alt = expect_alt + expect_vertspd;
                    }
                    else
                    {
                        expect_vertspd = 0;
                        expect_alt = leg_alt;
                        slow_flag = false;
                    }
                    // Descent uses 2 percent, so the same rate gives half the nose-down pitch of a
                    // climb. The result is floored at minus half of max_pitch_deg. For gndsea
                    // max_pitch_deg is 0, which pins the pitch to 0.
                    double val = 0.02 * expect_gnd_vel * 6082 / 60;
                    expect_pitch_deg = level_pitch_deg + expect_vertspd * 60 / val;
                    if (expect_pitch_deg < -max_pitch_deg / 2)
                        expect_pitch_deg = -max_pitch_deg / 2;
                    break;
                case vertspd_dir.None: //level
                    expect_alt = leg_alt;
                    expect_vertspd = 0;
                    expect_pitch_deg = level_pitch_deg;
                    break;

            }
        }
    }
}
