/*
 * Holds one device's identity and status details, keyed by IMEI. The constructor sets every other
 * text field to an empty string and Settings_Bitmask to 0, so none of them starts null.
 */
namespace Shadow_Programmer
{
    public class Device_Details_Object
    {
        public string Device_IMEI;
        public string Software_Version;
        public string Hardware_Version;
        public string Device_MAC_Address;
        public string Modem_Version;
        public string SIM_Card_Number;
        public uint Settings_Bitmask;
        public string Last_Battery_Voltage;
        public string Device_Hardware_Type;
        public string Message_To_Show_On_ToolTip; 

        public Device_Details_Object(string _Device_IMEI)
        {
            // The IMEI is stored as passed, so it is the only field here that can be null.
            Device_IMEI = _Device_IMEI;
            Software_Version = "";
            Hardware_Version = "";
            Device_MAC_Address = "";
            Modem_Version = "";
            SIM_Card_Number = "";
            Settings_Bitmask = 0;
            Last_Battery_Voltage = "";
            Device_Hardware_Type = "";
            Message_To_Show_On_ToolTip = ""; 
        }
    }
}
