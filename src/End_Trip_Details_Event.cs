/*
 * Reports the end of a trip: total distance, maximum speed, and the GPS details at the start and
 * end. Both GPS objects are created empty, so neither is ever null after construction.
 */
namespace Shadow_Programmer
{
    public class End_Trip_Details_Event : Message_Details_Base_Object
    {
        public uint                             Trip_Total_Distance;
        public byte                             Trip_Max_Speed;
        public Trip_GPS_Details_Object          Trip_Start_GPS;
        public Trip_GPS_Details_Object          Trip_End_GPS;

        public End_Trip_Details_Event()
        {
            this.Trip_Total_Distance    = 0;
            this.Trip_Max_Speed         = 0;
            this.Trip_Start_GPS         = new Trip_GPS_Details_Object();
            this.Trip_End_GPS           = new Trip_GPS_Details_Object();
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.END_TRIP_DETAILS_MESSAGE;
        }
    }
}
