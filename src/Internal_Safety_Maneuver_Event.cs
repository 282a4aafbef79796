/*
 * Reports an internal safety maneuver: its type, level, time and the peak reading on each axis.
 * All fields start at 0.
 */
namespace Shadow_Programmer
{
    public class Internal_Safety_Maneuver_Event : Message_Details_Base_Object
    {

        public byte             Maneuver_Type;
        public byte             Maneuver_Level;
        public ushort           Maneuver_Time;
        public short            Maneuver_X_Peak;
        public short            Maneuver_Y_Peak;
        public short            Maneuver_Z_Peak;

        public Internal_Safety_Maneuver_Event()
        {
            this.Maneuver_Type      = 0;
            this.Maneuver_Level     = 0;
            this.Maneuver_Time      = 0;
            this.Maneuver_X_Peak    = 0;
            this.Maneuver_Y_Peak    = 0;
            this.Maneuver_Z_Peak    = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.INTERNAL_SAFETY_MANEUVER_MESSAGE;
        }
    }
}
