/*
 * Holds device version details. The constructor sets the text fields to empty strings and the
 * numbers to 0 but leaves IMEI null until it is assigned.
 */
namespace Shadow_Programmer
{
    public class USB_Devie_Version_Message
    {
        public string IMEI;
        public string Software_Version;
        public string Hardware_Version;
        public string Device_MAC_Address;
        public string Modem_Version;
        public string SIM_Card_Number;
        public uint Active_Modules_And_Applications_BitMask;
        /// <summary>
        /// This field is a byte, while Device_Details_Object keeps a string field with the same
        /// name, so copying between them needs a conversion.
        /// </summary>
        public byte Device_Hardware_Type; 

        public USB_Devie_Version_Message()
        {
            Software_Version = "";
            Hardware_Version = "";
            Device_MAC_Address = "";
            Modem_Version = "";
            SIM_Card_Number = "";
            Active_Modules_And_Applications_BitMask = 0;
            Device_Hardware_Type = 0;
        }
    }
}
