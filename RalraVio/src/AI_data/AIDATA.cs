using System;
using System.Globalization;
using System.Windows.Forms;
using pbhConverter;
using RalraVio;

namespace AI_data {
	public class vat_data {
		public int deprc;
		
		public vat_data() {
			deprc = 1;	
		}

	}

	/// <summary>
	/// The counter starts at its cap of 5, inc_deprc never raises it above 5, and dec_deprc has no
	/// lower bound.
	/// </summary>
	public class dup_callsign {
		private int mydeprc;
		private UInt32 objectID;
	
		public dup_callsign() {
			mydeprc = 5;
		}
		
		public UInt32 objID {
			get { return objectID; }
			set { objectID = value; }
		}

		public int deprc {
			get { return mydeprc; }
		}
				
		public void inc_deprc() {
			if (mydeprc < 5) {
				mydeprc++;
			}
		}

		public void dec_deprc() {
			mydeprc--;
		}
		
	}
	
	public class string_data {
		public string s_pbh;
		public string s_modeS;
		public string s_mode3;
		public string s_lat;
		public string s_lon;
		public string s_gspeed;
		public string s_alt;

		private pbh_converter my_pbh;

		public string_data() {
			my_pbh = new pbh_converter();
		}
		
		public void data_to_string(double latitude,double longitude,double altitude,double heading,double pitch,double bank,double gnd_vel, int mode3,UInt32 sim_on_gnd,sci2.SURFACE_TYPE surface) {
			// Being on the ground over water counts as not on ground, so "@N" is sent.
			if ((sim_on_gnd == 1) & (surface != sci2.SURFACE_TYPE.Water)) {
				s_modeS = "@S";
			} else {
				s_modeS = "@N";
			}
			s_pbh = my_pbh.pack_pbh(
				Convert.ToSingle(pitch),
				Convert.ToSingle(bank),
				Convert.ToSingle(heading)
			).ToString();
			s_lat = String.Format(CultureInfo.InvariantCulture,"{0:F5}",latitude);
			s_lon = String.Format(CultureInfo.InvariantCulture,"{0:F5}",longitude);
			s_gspeed = String.Format(CultureInfo.InvariantCulture,"{0:F0}",gnd_vel);
			s_alt = String.Format(CultureInfo.InvariantCulture,"{0:F0}",altitude);
			// Mode 3 is sent as lowercase hex without a prefix, for example 4608 gives "1200".
			s_mode3 = Convert.ToString(mode3,16);
		}

	}
	
	public class flag_data {
		public int is_user;
		public double flap_pos;
		public double gear_pos;
		public int retract;
		public UInt32 sim_on_gnd;
		public double spoiler_pos;
		public UInt32 light_mask;
		public double vert_speed;
		public int smoke_enable;
		public int exits;
		public int engine_type;
		public double throttle1_pos;
		public int eng_combust_1;
		public double turb_eng1_N1;
		public double exit1_pos;
		public double exit2_pos;
		public double exit3_pos;
		public double exit4_pos;
	
		/// <summary>
		/// Decodes the 64-bit flag word built by pack_flags. From bit 0 up: is_user, on ground,
		/// engine 1 combustion, retract, smoke, then 8 bits of vertical speed, its sign, 7 bits of
		/// throttle, its sign, a 10-bit light mask, and seven 4-bit fields in tenths for flaps,
		/// gear, spoilers and exits 1 to 4.
		/// </summary>
		public void unpack_flags(string flag_string) {
			// Convert.ToUInt64 throws on text that is not a non-negative integer within range, and
			// a null string yields 0, which clears every field.
			UInt64 my_flags = Convert.ToUInt64(flag_string);
			is_user = (int)(my_flags & 0x1);
			sim_on_gnd = (uint) ((my_flags & 0x2) >> 1);
			eng_combust_1 = (int) ((my_flags & 0x4) >> 2);
			retract = (int) ((my_flags & 0x8) >> 3);
			smoke_enable = (int) ((my_flags & 0x10) >> 4);
			// The field holds only a whole magnitude from 0 to 255, so any fractional vertical
			// speed is lost.
			vert_speed = ((my_flags & 0x1FE0) >> 5);
			vert_speed = ((my_flags & 0x2000) >> 13) == 1 ? -vert_speed : vert_speed;
			throttle1_pos = ((my_flags & 0x1FC000) >> 14);
			throttle1_pos = ((my_flags & 0x200000) >> 21) == 1 ? -throttle1_pos : throttle1_pos;
			// The 10 light bits land in light_mask in the same order that decode_fsdlights reads
			// them, with nav at bit 0 and cabin at bit 9.
			light_mask = (uint) ((my_flags & 0xFFC00000) >> 22);
			flap_pos = ((my_flags & 0xF00000000) >> 32) / (double)10;
			gear_pos = ((my_flags & 0xF000000000) >> 36) / (double)10;
			spoiler_pos = ((my_flags & 0xF0000000000) >> 40) / (double)10;
			exit1_pos = ((my_flags & 0xF00000000000) >> 44) / (double)10;
			exit2_pos = ((my_flags & 0xF000000000000) >> 48) / (double)10;
			exit3_pos = ((my_flags & 0xF0000000000000) >> 52) / (double)10;
			exit4_pos = ((my_flags & 0xF00000000000000) >> 56) / (double)10;
		}

		/// <summary>
		/// Each value is shifted into its field and masked, so out-of-range input silently keeps
		/// only its low bits. A vertical speed of 300 becomes 300 &amp; 0xFF = 44, and a flap
		/// position of 1.6 becomes 16 &amp; 0xF = 0.
		/// </summary>
		public string pack_flags(int is_user_sim,uint on_gnd,double flap_pos,double gear_pos,int retract,double spoiler_pos,uint light_mask,double vert_speed,int smoke_enable,double throttle1_pos,int eng_combust_1,
								 double exit_pos_1, double exit_pos_2, double exit_pos_3, double exit_pos_4) {
			UInt64 my_flags,
				lightmask_f,
				flap_f,
				gear_f,
				spoiler_f,
				exit1_f,
				exit2_f,
				exit3_f,
				exit4_f,
				tpos_sign,
				tpos_f,
				vspd_sign,
				vspd_f,
				smoke_f,
				retract_f,
				eng_combust1_f,
				on_gnd_f,
				is_user_f;
			lightmask_f = ((UInt64) light_mask << 22) & 0xFFC00000;
			// Positions travel as whole tenths in 4 bits, so only 0.0 to 1.5 survive. Math.Round
			// uses banker's rounding here, so 0.25 gives 2, not 3.
			flap_f = ((UInt64) Math.Round(flap_pos*10,0) << 32) & 0xF00000000;
			gear_f = ((UInt64) Math.Round(gear_pos*10,0) << 36) & 0xF000000000;
			spoiler_f = ((UInt64) Math.Round(spoiler_pos*10,0) << 40) & 0xF0000000000;
			exit1_f = ((UInt64) Math.Round(exit_pos_1*10,0) << 44) & 0xF00000000000;
			exit2_f = ((UInt64) Math.Round(exit_pos_2*10,0) << 48) & 0xF000000000000;
			exit3_f = ((UInt64) Math.Round(exit_pos_3*10,0) << 52) & 0xF0000000000000;
			exit4_f = ((UInt64) Math.Round(exit_pos_4*10,0) << 56) & 0xF00000000000000;
			// Throttle and vertical speed are sent as sign and magnitude rather than two's
			// complement, so unpack_flags negates the magnitude when the sign bit is set.
			tpos_sign = (UInt64) ((throttle1_pos<0) ? 1 : 0) << 21 & 0x200000;
			tpos_f = ((UInt64) Math.Round(Math.Abs(throttle1_pos),0) << 14) & 0x1FC000;
			vspd_sign = (UInt64) ((vert_speed<0) ? 1 : 0) << 13 & 0x2000;
			vspd_f = ((UInt64) Math.Round(Math.Abs(vert_speed),0) << 5) & 0x1FE0;
			smoke_f = ((UInt64) smoke_enable << 4) & 0x10;
			retract_f = ((UInt64) retract << 3) & 0x8;
			eng_combust1_f = ((UInt64) eng_combust_1 << 2) & 0x4;
			on_gnd_f = ((UInt64) on_gnd << 1) & 0x2;
			is_user_f = (UInt64) is_user_sim & 0x1;
			
			my_flags = exit4_f | exit3_f | exit2_f | exit1_f | spoiler_f | gear_f | flap_f | lightmask_f | tpos_sign | tpos_f | vspd_sign | vspd_f | smoke_f | retract_f | eng_combust1_f | on_gnd_f | is_user_f;

			return Convert.ToString(my_flags);
		}

	}

	/// <summary>
	/// Created AI data
	/// </summary>
	public class newAI_data {
		public string callsign;
		public string realname;
		public string icao_type;
		public string title;
		
		public newAI_data(string newcallsign) {
			callsign = newcallsign;
			realname = "";
			icao_type = "";
			title = "";
		}

		/// <summary>
		/// Data counts as present only when all three of name, type and title are non-empty.
		/// </summary>
		public bool havedata {
			get {
				if ((realname != "") && (icao_type != "") && (title != "")) {
					return true;
				} else {
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Spawned AI data
	/// </summary>
	public class spawnAI_data {
		public string callsign;			//callsign of aircraft
		public UInt32 Object_ID;		//aircraft object ID
		public UInt32 create_req_ID;	//aircraft creation request ID
		public UInt32 remove_req_ID;	//aircraft removal request ID
		public bool created;			//aircraft created flag
		public bool spawned;			//aircraft spawned on ground flag
		public bool removed;			//aircraft removed flag
		public bool default_tried;		//aircraft defaults tried flag
		public int create_attempt;
		public bool data_loaded;		//aircraft data loaded flag
		public string realname;			//name of aircraft
		public string icao_type;		//icao type of aircraft
		public string title;			//title of aircraft
		
		//current state
		public double cur_lat;			//latitude
		public double cur_lon;			//longitude
		public double cur_alt;			//altitude
		public double cur_heading;		//heading
		public double cur_pitch;		//Y-axis pitch
		public double cur_bank;			//X-axis corrent
		public double cur_gnd_vel;		//ground velocity
		public UInt32 cur_sim_on_gnd;	//sim on ground
		public int mode3;				//mode3 code
		public double cur_gear;			//updated gear position
		public double cur_flaps;		//updated flap position
		public double cur_spoiler;		//updated spoiler position
		public double cur_v_speed;		//updated vertical speed
		public int retract;				//gear is retractable
		public double cur_throttle1;	//updated throttle1 position
		public int cur_combust1;		//updated combustion state of engine 1
		public double cur_exit1_pos;	//updated position of exit 1
		public double cur_exit2_pos;	//updated position of exit 2
		public double cur_exit3_pos;	//updated position of exit 3
		public double cur_exit4_pos;	//updated position of exit 4

		public double cur_vel_z;		//world velocity z-axis (up/down)
		public double cur_vel_x;		//world velocity x-axis (left/right)
		public double cur_vel_y;		//world velocity y-axis (forward/back)
		public double cur_acc_z;		//world acceleration z-axis (up/down)
		public double cur_acc_x;		//world acceleration x-axis (left/right)
		public double cur_acc_y;		//world acceleration y-axis (forward/back)

		public int cur_lights_state;
		public int cur_nav;
		public int cur_beacon;
		public int cur_landing;
		public int cur_taxi;
		public int cur_strobe;
		public int cur_panel;
		public int cur_recog;
		public int cur_wing;
		public int cur_logo;
		public int cur_cabin;
		
		//latest received state from fsd
		public double gear_pos;			//updated gear position
		public double flaps_pos;		//updated flap position
		public double spoiler_pos;		//updated spoiler position
		public double throttle1_pos;	//updated throttle1 position
		public double exit1_pos;		//updated position of exit 1
		public double exit2_pos;		//updated position of exit 2
		public double exit3_pos;		//updated position of exit 3
		public double exit4_pos;		//updated position of exit 4
		public double fsd_lat;			//updated latitude
		public double fsd_lon;			//updated longitude
		public double fsd_Indicated_alt;//updated altitude
		public double fsd_gnd_vel;      //updated ground velocity
		public double fsd_heading;		//updated heading
		public double fsd_pitch;		//updated Y-axis pitch
		public double fsd_bank;			//updated X-axis bank
		public UInt32 fsd_sim_on_gnd;	//updated value of sim on ground
		public double fsd_gear;			//updated gear state
		public double fsd_flaps;		//updated flaps state
		public double fsd_vertspeed;	//updated vertical speed
		public double fsd_prev_vertspd;	//previous updated vertical speed
		public double fsd_spoilers;		//updated spoilers state
		public int fsd_smoke_enabled;	//updated smoke enable status
		public int fsd_eng_type;		//engine type (piston or turbine)
		public double fsd_throttle1;	//updated throttle of engine 1
		public int fsd_combust1;		//updated combustion state of engine 1 (piston)
		public bool eng_started;		//engine has previously been started
		public double fsd_exit1_pos;	//updated position of exit 1
		public double fsd_exit2_pos;	//updated position of exit 2
		public double fsd_exit3_pos;	//updated position of exit 3
		public double fsd_exit4_pos;	//updated position of exit 4
		public bool fsd_flag_updated;	//flags updated
		public bool fsd_pos_updated;	//position updated
		public int fsd_deprc;			//depreciation (no longer active)
		
		public int fsd_nav;
		public int fsd_beacon;
		public int fsd_landing;
		public int fsd_taxi;
		public int fsd_strobe;
		public int fsd_panel;
		public int fsd_recog;
		public int fsd_wing;
		public int fsd_logo;
		public int fsd_cabin;

		private bool first_time;		//signifies first update cycle received
		private flag_data f_data;
		private pbh_converter my_pbh;

		public spawnAI_data(string newcallsign,string icaotype,string realname,string title) {
			Object_ID = 0;
			spawned = false;
			created = false;
			removed = false;
			callsign = newcallsign;
			icao_type = icaotype;
			this.realname = realname;
			this.title = title;
			default_tried = false;
			data_loaded = false;
			fsd_pos_updated = false;
			fsd_flag_updated = false;
			f_data = new flag_data();
			my_pbh = new pbh_converter();
			first_time = true;
			create_attempt = 0;
			// This starts at the same value of 5 that dup_callsign uses for a fresh entry.
			fsd_deprc = 5;
			eng_started = false;
		}
		
		public void update_pos(double c_lat,double c_lon,double c_alt,double c_gspeed,double c_pitch,double c_bank,double c_heading,double c_gear,int c_retract,double c_flaps,double c_vert_speed,double c_spoilers,UInt32 c_lights_state,UInt32 c_sim_on_gnd,double c_throttle1,int c_combust1,
							   double c_exit1, double c_exit2, double c_exit3, double c_exit4) {
			cur_lat = c_lat;
			cur_lon = c_lon;
			cur_alt = c_alt;
			cur_gnd_vel = c_gspeed;
			cur_heading = c_heading;
			cur_pitch = c_pitch;
			cur_bank = c_bank;
			cur_sim_on_gnd = c_sim_on_gnd;	
			cur_gear = c_gear;
			cur_flaps = c_flaps;
			decode_curlights(c_lights_state);
			cur_v_speed = c_vert_speed;
			cur_spoiler = c_spoilers;
			retract = c_retract;
			cur_throttle1 = c_throttle1;
			cur_combust1 = c_combust1;
			cur_exit1_pos = c_exit1;
			cur_exit2_pos = c_exit2;
			cur_exit3_pos = c_exit3;
			cur_exit4_pos = c_exit4;
			// Marks that the sim state has arrived at least once, which fsd_readytomove requires.
			data_loaded = true;
		}

		public void fsd_pos(string lat,string lon,string alt,string gspeed,string pbh) {
			fsd_lat = Convert.ToDouble(lat, CultureInfo.InvariantCulture);
			fsd_lon = Convert.ToDouble(lon, CultureInfo.InvariantCulture);
			fsd_Indicated_alt = Convert.ToDouble(alt, CultureInfo.InvariantCulture);
			fsd_gnd_vel = Convert.ToDouble(gspeed, CultureInfo.InvariantCulture);
			
			Int64 input_pbh = Convert.ToInt64(pbh);					
			my_pbh.unpack_pbh(input_pbh);
			
			fsd_heading = my_pbh.converted_heading;
			fsd_pitch = my_pbh.converted_pitch;
			fsd_bank = my_pbh.converted_bank;
			fsd_pos_updated = true;
		}

		/// <summary>
		/// Movement waits for both a position update and a flag update, plus spawn and loaded sim
		/// data, and never happens after removal.
		/// </summary>
		public bool fsd_readytomove() {
			return (fsd_pos_updated && fsd_flag_updated && spawned && data_loaded && !removed);
		}

		public void fsd_acflag(string flags) {
			f_data.unpack_flags(flags);
			fsd_gear = f_data.gear_pos;
			retract = f_data.retract;
			fsd_flaps = f_data.flap_pos;
			fsd_spoilers = f_data.spoiler_pos;
			// The previous vertical speed must be saved before it is overwritten by the new value.
			fsd_prev_vertspd = fsd_vertspeed;
			fsd_vertspeed = f_data.vert_speed;
			fsd_smoke_enabled = f_data.smoke_enable;
			decode_fsdlights(f_data.light_mask);
			fsd_sim_on_gnd = f_data.sim_on_gnd;
			fsd_eng_type = f_data.engine_type;
			fsd_throttle1 = f_data.throttle1_pos;
			fsd_combust1 = f_data.eng_combust_1;
			fsd_exit1_pos = f_data.exit1_pos;
			fsd_exit2_pos = f_data.exit2_pos;
			fsd_exit3_pos = f_data.exit3_pos;
			fsd_exit4_pos = f_data.exit4_pos;
			// On the first update there is no earlier value, so the previous speed is set equal to
			// the current one and the first change reads as zero.
			if (first_time) { fsd_prev_vertspd = fsd_vertspeed; first_time = false; }
			fsd_flag_updated = true;
		}

		/// <summary>
		/// Each light is one bit of the mask, with bit 0 first in the order listed here.
		/// </summary>
		private void decode_curlights(UInt32 lights) { //navigation,beacon,landing,taxi,strobe,panel,recog,wing,logo,cabin
			cur_nav = (int) ((lights & 0x1));
			cur_beacon = (int) ((lights >> 1) & 0x1);
			cur_landing = (int) ((lights >> 2) & 0x1);
			cur_taxi = (int) ((lights >> 3) & 0x1);
			cur_strobe = (int) ((lights >> 4) & 0x1);
			cur_panel = (int) ((lights >> 5) & 0x1);
			cur_recog = (int) ((lights >> 6) & 0x1);
			cur_wing = (int) ((lights >> 7) & 0x1);
			cur_logo = (int) ((lights >> 8) & 0x1);
			cur_cabin = (int) ((lights >> 9) & 0x1);
		}

		private void decode_fsdlights(UInt32 lights) {
			fsd_nav = (int) ((lights & 0x1));
			fsd_beacon = (int) ((lights >> 1) & 0x1);
			fsd_landing = (int) ((lights >> 2) & 0x1);
			fsd_taxi = (int) ((lights >> 3) & 0x1);
			fsd_strobe = (int) ((lights >> 4) & 0x1);
			fsd_panel = (int) ((lights >> 5) & 0x1);
			fsd_recog = (int) ((lights >> 6) & 0x1);
			fsd_wing = (int) ((lights >> 7) & 0x1);
			fsd_logo = (int) ((lights >> 8) & 0x1);
			fsd_cabin = (int) ((lights >> 9) & 0x1);
		}
		
	}

	public class norvavik_acdata {
		public double lat;           //geographic coordinates of object
		public double lon;           //geographic coordinates of object
		public double alt;           //geographic altitude of object
		public double heading_deg;   //compass heading in degrees
		public double speed;         //ground velocity in metres per second
		public double detect_dist;   //detection distance
		public bool have_data;       //prevent getting data until we have it once
	}
}
