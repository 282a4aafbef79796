/*
 * Reports an ignition state change and renders it as text.
 */
namespace Shadow_Programmer
{
    public class Ignition_Event : Message_Details_Base_Object
    {
        public IGNITION_Events_Types_Enum       Ignition_New_State;

        public Ignition_Event()
        {
            this.Ignition_New_State = IGNITION_Events_Types_Enum.Ignition_Unknown;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.IGNITION_EVENT_MESSAGE;
        }

        /// <summary>
        /// Only the Became_On and Became_Off states get their own text. Ignition_Unknown and every
        /// other value render as "Ignition Unknown".
        /// </summary>
        public        override      string              ToString()
        {
            if(this.Ignition_New_State == IGNITION_Events_Types_Enum.Ignition_Became_On)
            {
                return "Ignition On";
            }
            else if (this.Ignition_New_State == IGNITION_Events_Types_Enum.Ignition_Became_Off)
            {
                return "Ignition Off";
            }

            return "Ignition Unknown";
        }
    }
}
