/*
 * Reports a parking event. Position and start time are typed as object and start null, so readers
 * must check both null and the runtime type.
 */
namespace Shadow_Programmer
{
    public class Parking_Event_Message : Message_Details_Base_Object
    {
        public object           Parking_Latitude;
        public object           Parking_Longitude;
        public object           Parking_Start_Date_And_Time;
        public byte             Is_Delayed_Parking;

        public Parking_Event_Message()
        {
            this.Parking_Latitude           = null;
            this.Parking_Longitude          = null;
            this.Parking_Start_Date_And_Time   = null;
            this.Is_Delayed_Parking            = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.PARKING_EVENT_MESSAGE;
        }
    }
}
