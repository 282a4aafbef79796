/*
 * Reports a trip with its duration in seconds. The start and end times are typed as object and
 * start null.
 */
namespace Shadow_Programmer
{
    public class Trip_Event_Message : Message_Details_Base_Object
    {
        public uint              Total_Trip_Time_In_Seconds;
        public object            Trip_Start_Date_And_Time;
        public object            Trip_End_Date_And_Time;

        public Trip_Event_Message()
        {
            this.Total_Trip_Time_In_Seconds         = 0;
            this.Trip_Start_Date_And_Time           = null;
            this.Trip_End_Date_And_Time             = null;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.TRIP_EVENT_MESSAGE;
        }
    }
}
