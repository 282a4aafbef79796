/*
 * Reports automatic tracking starting and maps the reason byte to a description. The byte 1 means
 * Bluetooth disconnection, 2 means device movement and 3 means both. Any other value, including 0
 * and 4, produces the unknown-reason text.
 */
namespace Shadow_Programmer
{
    public class Start_Auto_Tracking_Event_Message : Message_Details_Base_Object
    {
        public byte              Start_Auto_Tracking_Reason;
        public string   Start_Auto_Tracking_Reason_Description;

        public Start_Auto_Tracking_Event_Message(byte _Start_Auto_Tracking_Reason)
        {
            this.Start_Auto_Tracking_Reason     = _Start_Auto_Tracking_Reason;

            if(this.Start_Auto_Tracking_Reason == 1)
            {
                this.Start_Auto_Tracking_Reason_Description = "Start Auto Tracking Because Of Bluetooth Disconnection";
            }
            else if (this.Start_Auto_Tracking_Reason == 2)
            {
                this.Start_Auto_Tracking_Reason_Description = "Start Auto Tracking Because Of Device Movements";
            }
            else if(this.Start_Auto_Tracking_Reason == 3)
            {
                this.Start_Auto_Tracking_Reason_Description = "Start Auto Tracking Because Of Bluetooth Disconnection And Device Movements";
            }
            else
            {
                this.Start_Auto_Tracking_Reason_Description = "Start Auto Tracking Because Of Unknown Reason";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.START_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE;
        }
    }
}
