/*
 * Reports a change of an input. Any nonzero state byte is described as high, so both 1 and 2
 * produce "High", and only 0 produces "Low".
 */
namespace Shadow_Programmer
{
    public class Device_Input_Change_State_Event : Message_Details_Base_Object
    {
        public byte       Input_State;
        public string     Input_State_Description;

        public Device_Input_Change_State_Event(byte _Input_State)
        {
            this.Input_State = _Input_State;

            if (this.Input_State > 0)
            {
                this.Input_State_Description = "Input State Changed To High";
            }
            else
            {
                this.Input_State_Description = "Input State Changed To Low";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.DEVICE_INPUT_CHANGED_STATE_EVENT;
        }
    }
}
