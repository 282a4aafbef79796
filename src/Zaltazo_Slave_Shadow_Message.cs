/*
 * Reports a Zaltazo slave shadow connecting or disconnecting, with its MAC address and RSSI. Both
 * start empty.
 */
namespace Shadow_Programmer
{
    public class Zaltazo_Slave_Shadow_Message : Message_Details_Base_Object
    {

        public byte         Event_Type;
        public string       Event_Description;

        public string       Mac_Address;
        public string       RSSI;

        public Zaltazo_Slave_Shadow_Message(byte _Event_Type)
        {
            this.Event_Type     = _Event_Type;
            this.Mac_Address    = "";
            this.RSSI           = "";

            // Only the exact connected type byte is described as connected. Every other byte gives
            // "Disconnected". Get_Message_Type returns one type for both cases.
            if (this.Event_Type == (byte)(Messages_Types_Enum.ZALTAZO_SLAVE_SHADOW_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE))
            {
                this.Event_Description = "Zaltazo Slave Shadow Connected";
            }
            else
            {
                this.Event_Description = "Zaltazo Slave Shadow Disconnected";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.ZALTAZO_SHADOW_ACTIVE_EVENT_REPORT_MESSAGE;
        }
    }
}
