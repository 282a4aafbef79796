/*
 * Reports the device starting or stopping movement. Any nonzero byte means start, so only 0
 * produces "Device Stop To Move".
 */
namespace Shadow_Programmer
{
    public class Start_Stop_Movements_Event_Message : Message_Details_Base_Object
    {
        public byte              Start_Stop_Movements_Status;
        public string   Start_Stop_Movements_Status_Description;

        public Start_Stop_Movements_Event_Message(byte Is_Start)
        {
            this.Start_Stop_Movements_Status = Is_Start;

            if (this.Start_Stop_Movements_Status > 0)
            {
                this.Start_Stop_Movements_Status_Description = "Device Start To Move";
            }
            else 
            {
                this.Start_Stop_Movements_Status_Description = "Device Stop To Move";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.START_STOP_MOVMENTS_EVENT_REPORT_MESSAGE;
        }
    }
}
