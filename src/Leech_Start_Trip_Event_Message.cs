/*
 * Marks the start of a trip. It carries no data beyond its message type.
 */
namespace Shadow_Programmer
{
    public class Leech_Start_Trip_Event_Message : Message_Details_Base_Object
    {

        public int              Val_No_Meaning;

        public Leech_Start_Trip_Event_Message()
        {
            this.Val_No_Meaning = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.LEECH_START_TRIP_EVENT;
        }
    }
}
