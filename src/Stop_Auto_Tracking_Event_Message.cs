/*
 * Reports automatic tracking stopping and maps the reason byte to a description. Only 1 and 2 are
 * recognized. Every other byte, including 3, produces the unknown-reason text.
 */
namespace Shadow_Programmer
{
    public class Stop_Auto_Tracking_Event_Message : Message_Details_Base_Object
    {
        public byte              Stop_Auto_Tracking_Reason;
        public string   Stop_Auto_Tracking_Reason_Description;

        public Stop_Auto_Tracking_Event_Message(byte _Stop_Auto_Tracking_Reason)
        {
            this.Stop_Auto_Tracking_Reason  = _Stop_Auto_Tracking_Reason;

            if (this.Stop_Auto_Tracking_Reason == 1)
            {
                this.Stop_Auto_Tracking_Reason_Description = "Stop Auto Tracking Because Of Bluetooth Reconnection";
            }
            else if (this.Stop_Auto_Tracking_Reason == 2)
            {
                this.Stop_Auto_Tracking_Reason_Description = "Stop Auto Tracking Because Of Device Movements Stopped";
            }
            else
            {
                this.Stop_Auto_Tracking_Reason_Description = "Stop Auto Tracking Because Of Unknown Reason";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.STOP_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE;
        }
    }
}
