/*
 * Reports an internal safety accident with the peak reading on each of the three axes. All peaks
 * start at 0.
 */
namespace Shadow_Programmer
{
    public class Internal_Safety_Accident_Event : Message_Details_Base_Object
    {
        public short            Accident_Peak_On_X;
        public short            Accident_Peak_On_Y;
        public short            Accident_Peak_On_Z;

        public Internal_Safety_Accident_Event()
        {
            this.Accident_Peak_On_X = 0;
            this.Accident_Peak_On_Y = 0;
            this.Accident_Peak_On_Z = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.INTERNAL_SAFETY_ACCIDENT_MESSAGE;
        }
    }
}
