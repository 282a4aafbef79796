/*
 * Reports the end of a trip with its total distance and maximum speed. Both start at 0.
 */
namespace Shadow_Programmer
{
    public class Leech_End_Trip_Event_Message : Message_Details_Base_Object
    {

        public uint              Trip_Total_Distance;
        public byte              Trip_Maximal_Speed;

        public Leech_End_Trip_Event_Message()
        {
            this.Trip_Total_Distance    = 0;
            this.Trip_Maximal_Speed     = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.LEECH_END_TRIP_EVENT;
        }
    }
}
