/*
 * Keeps two static switches and packs them into one byte: Disable_Engine_Start sets bit 0 (0x01)
 * and Activate_Warning_Beeps sets bit 1 (0x02), so both on gives 0x03.
 */
namespace Shadow_Programmer
{
    public static class Leech_Settings
    {
        public static bool Disable_Engine_Start; 
        public static bool Activate_Warning_Beeps;

        public static byte Get_Leech_Settings_Bitmask()
        {
            byte RetVal = 0;

            if (Disable_Engine_Start)
                RetVal |= 0x01;

            if (Activate_Warning_Beeps)
                RetVal |= 0x02;

            return RetVal; 
        }
    }
}
