/*
 * Advances a falling parachute or pallet by one explicit time step along one axis. Simulate loads
 * the chosen type's drag areas, drag coefficients and mass into fields. It then picks the
 * free-fall or canopy values by comparing position with the opening altitude. Integrate turns
 * acceleration into velocity, then that new velocity into position, using the step h that Simulate
 * stores. Callers feed the returned state back in on the next call.
 */
using System;

namespace dynamicslib
{
    public class Para_Obect
    {
        public float Az;
        public float Vz;
        public float Pz;

        public float Ax;
        public float Vx;

        public float Ay;
        public float Vy;

        private float g = 9.81F;
        private float Rho = 1.225F;

        private float Drag;

        private float S;

        // 面積參考2013年的
        // http://www.gfi.org.tw/gfi/2013taipei/paper/Draft_Full_Paper(528-24).pdf
        private float para_Sf = 1.00F;
        private float para_Sp = 36.72F;

        private float para_Cdf = 0.43F;
        private float para_Cdp = 2.0F;
        private float para_m = 167F;
        /// <summary>
        /// t is reset and then advanced once in every Simulate call, so after any call it equals h;
        /// h is the step that Integrate uses.
        /// </summary>
        private float t, h;

        private float s_pallet_Sf = 6.137F;
        private float s_pallet_Sp = 36F;

        private float s_pallet_Cdf = 0.43F;
        private float s_pallet_Cdp = 1.8F;
        private float s_pallet_m = 275F;

        private float l_pallet_Sf = 6.137F;
        private float l_pallet_Sp = 87F;

        private float l_pallet_Cdf = 0.43F;
        private float l_pallet_Cdp = 1.8F;
        private float l_pallet_m = 1272F;

        /// <summary>
        /// Adds one Euler increment x*h to y; assigning y changes only the local copy, so callers
        /// must use the return value, and h must already be set by Simulate.
        /// </summary>
        public float Integrate(float y, float x)
        {
            return y = y + x * h;
        }

        /// <summary>
        /// These persist between calls, so an unrecognised type keeps the previous call's values,
        /// or zeros on a new object.
        /// </summary>
        private float Sf, Sp, Cd, Cdf, Cdp, m;

        // 這個可以算XYZ...算XY的時候要帶入背上的風速
        public double Simulate(double VZ, double Pz,double alt, double wZ, double h1, string type, double weight, double ARho, char axis)
        {
            // Feet to metres, e.g. 1000 ft becomes 304.8 m, the unit Pz is compared in.
            alt = alt * 0.3048;
            // Pounds to kilograms: 400 lb gives about 181.8 kg.
            weight = weight / 2.2;
            // 時間間隔
            h = Convert.ToSingle(h1);

            t = 0;  // reset clock

            switch (type)
            {
                case "Para":
                    Sp = para_Sp;
                    Sf = para_Sf;
                    Cdp = para_Cdp;
                    Cdf = para_Cdf;
                    m = para_m;
                    break;
                case "S_Pallet":
                    Sp = s_pallet_Sp;
                    Sf = s_pallet_Sf;
                    Cdp = s_pallet_Cdp;
                    Cdf = s_pallet_Cdf;
                    m = s_pallet_m;
                    break;
                case "L_Pallet":
                    Sp = l_pallet_Sp;
                    Sf = l_pallet_Sf;
                    Cdp = l_pallet_Cdp;
                    Cdf = l_pallet_Cdf;
                    m = l_pallet_m;
                    break;
            }

            // A heavier payload replaces the preset mass, e.g. 181.8 kg overrides Para's 167 kg; a
            // lighter one keeps the preset.
            if (weight >= m)
            {
                m = d2f(weight);
            }

            t = t + h;

            //當高度大於開傘高度alt時，使用自由落體的阻力係數與面積
            if (Pz > alt)
            {
                Cd = Cdf;
                S = Sf;
            }
            else//反之用降落傘的
            {
                Cd = Cdp;
                S = Sp;
            }

            // 空氣阻力D = 0.5 * 空氣密度Rho * 速度^2(m/s) * 面積(m^2) * 阻力係數Cd
            // The drag opposes the motion, so it pushes down once a step has the object rising.
            Drag = -0.5F * d2f(ARho) * d2f(VZ) * Math.Abs(d2f(VZ)) * S * Cd;

            // 這邊扣掉了重力，也扣掉了風速剪歪的項目
            Az = Drag / m - g - d2f(wZ); // ax = Drag / m is a'(t)

            // ax 就是指 x'(t) = 速度
            Vz = Integrate(d2f(VZ), Az);

            // 速度做積分就等於位置了
            Pz = Integrate(d2f(Pz), Vz);

            // With VZ = -10 m/s under the Para canopy, drag is about +4498 N, pushing upward; 'Y'
            // returns acceleration, 'A' the updated Pz parameter, 'Z' velocity, and any other char
            // 0.
            if (axis == 'Y')
            {
                return Az;
            }else if (axis == 'A')
            {
                return Pz;
            }else if (axis == 'Z')
            {
                return Vz;
            }
            else
            {
                return 0;
            }
        }

        private float d2f(double d)
        {
            return Convert.ToSingle(d);
        }

    }
}
