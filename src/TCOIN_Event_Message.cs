/*
 * Reports a TCOIN connecting or disconnecting, along with its MAC address, battery voltage,
 * temperature and RSSI as strings. The strings start empty. Get_Message_Type always returns
 * TCOIN_ACTIVE_EVENT_REPORT_MESSAGE, so the direction of the change is known only from
 * Tcoin_Event_Type.
 */
namespace Shadow_Programmer
{
    public class TCOIN_Event_Message : Message_Details_Base_Object
    {
        public byte       Tcoin_Event_Type;
        public string     Tcoin_Event_Description;

        public string     TCOIN_Mac_Address;
        public string     TCOIN_Battery_Voltage;
        public string     TCOIN_Temperature;
        public string     TCOIN_RSSI;

        public TCOIN_Event_Message(byte _Tcoin_Event_Type)
        {
            this.Tcoin_Event_Type       = _Tcoin_Event_Type;
            this.TCOIN_Mac_Address      = "";
            this.TCOIN_Battery_Voltage  = "";
            this.TCOIN_Temperature      = "";
            this.TCOIN_RSSI             = "";

            // Only the exact connected type byte counts as connected. Any other value, including
            // an unrelated one, is described as "TCOIN Disconnected".
            if (this.Tcoin_Event_Type == (byte)(Messages_Types_Enum.TCOIN_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE))
            {
                this.Tcoin_Event_Description = "TCOIN Connected";
            }
            else
            {
                this.Tcoin_Event_Description = "TCOIN Disconnected";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.TCOIN_ACTIVE_EVENT_REPORT_MESSAGE;
        }
    }
}
