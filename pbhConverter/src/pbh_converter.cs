using System;

namespace pbhConverter
{
    public class pbh_converter
    {
        /// <summary>
        /// Pitch and bank scale factor: 360 degrees times this gives about 1022 field units.
        /// </summary>
        decimal convertconstant = 2.838889M;
        public float converted_pitch;
        public float converted_bank;
        public float converted_heading;

        /// <summary>
        /// Converts angles in degrees to their 10 bit field values for pitch, heading, and bank.
        /// </summary>
        public int convert_foroutput(double value, string unit)
        {
            int val;
            if ((unit == "p")||(unit=="b"))
            {
                if (value < 0)
                {
                    decimal convertme = Convert.ToDecimal(value);
                    // Negative angles are stored offset by 1024, so -10 gives 1024 - 28.39 =
                    // 995.6, which rounds to 996.
                    val = Convert.ToInt32(1024 +  convertme * convertconstant);
                }
                else
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to even,
                    // rather than truncating.
                    val = Convert.ToInt32(Convert.ToDecimal(value) * convertconstant);
                }
            }
            else
            {
                // The heading scale maps 360 degrees to 1024, so 90 gives 256.
                val = Convert.ToInt32(Convert.ToDecimal(value) * 2.844444M);
            }
            
            return val;
        }

        /// <summary>
        /// Takes three doubles (pitch, bank, heading) and calculates a 32 bit number.
        /// </summary>
        public long pack_pbh(double p, double b, double h)
        {
            long pitch, bank, heading;
            /* shift pitch over 22 bits so that it is in most significant place past bit 22 and apply mask*/
            pitch = Math.Abs(convert_foroutput(p,"p")) << 22 & 0XFFC00000;

            /*shift bank over 12 bits so that it is in most significant place past bit 12 and apply mask */
            bank = Math.Abs(convert_foroutput(b,"b")) << 12 & 0X3FF000;

            /*shift heading over 2 bits so that it is in most significant place past bit 2 and apply mask*/
            heading = Math.Abs(convert_foroutput(h,"h")) << 2 & 0XFFC;


            // Bit 1 is always set as the flag bit; bit 0 is always left clear.
            return (pitch | bank | heading | 2);
        }

        /// <summary>
        /// Unpacks the 32 bit value into the converted pitch, bank, and heading fields.
        /// </summary>
        public void unpack_pbh(long pbh)
        {
            
            /* shift value over 22 bits and mask the 10 bits for pitch*/
            long pitch = (pbh >> 22) & 0x3FF;

            // When bit 9 is set, the pitch field holds a negative angle, so 996 unpacks to about
            // -10.
            if(((pitch >> 9) & 1) == 1)
            {
                decimal output = (Convert.ToDecimal(pitch) - 1024) / convertconstant;
                converted_pitch = ((float)output);
            }
            else
            {
                decimal output = (Convert.ToDecimal(pitch)) / convertconstant;
                converted_pitch = ((float)output);
            }

            /* shift value over 12 bits and mask 10 bits for bank */
            long bank = (pbh >> 12) & 0x3FF;
            if(bank > 512)
            {
                decimal output = (Convert.ToDecimal(bank) - 1024) / convertconstant;
                converted_bank = ((float)output);
            }
            else
            {
                decimal output = Convert.ToDecimal(bank) / convertconstant;
                converted_bank = ((float)output);
            }
            
            // The heading field occupies bits 2 to 11 and is read as unsigned, with no sign check.
            decimal output2 = Convert.ToDecimal(((pbh >> 2) & 0x3FF)) / 2.844444M;
            converted_heading = ((float)output2);
        }
    }
}
