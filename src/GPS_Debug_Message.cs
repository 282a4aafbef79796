/*
 * Carries a GPS debug report: a filter error bitmask, the original GPS fix and the last valid fix.
 * Its type byte is END_TRIP_GPS_DEBUG_MESSAGE.
 */
namespace Shadow_Programmer
{
    public class GPS_Debug_Message : Message_Details_Base_Object
    {
        public ushort                       Filter_Error_Bitmask;
        public Trip_GPS_Details_Object      Orignal_GPS;
        public Trip_GPS_Details_Object      Last_Valid_GPS;

        public GPS_Debug_Message()
        {
            this.Filter_Error_Bitmask   = 0;
            this.Orignal_GPS            = new Trip_GPS_Details_Object();
            this.Last_Valid_GPS         = new Trip_GPS_Details_Object();
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.END_TRIP_GPS_DEBUG_MESSAGE;
        }
    }
}
