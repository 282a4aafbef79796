/*
 * Carries a device's version information: software, hardware and modem versions, MAC address, SIM
 * number, a bitmask of active modules, and a hardware type byte. All of it can be rendered as one
 * summary line.
 */
namespace Shadow_Programmer
{
    public class Devie_Version_Message : Message_Details_Base_Object
    {
        public string            Software_Version;
        public string            Hardware_Version;
        public string            Device_MAC_Address;
        public string            Modem_Version;
        public string             SIM_Card_Number;
        public uint              Active_Modules_And_Applications_BitMask;
        public byte              Device_Hardware_Type;

        public Devie_Version_Message()
        {
            this.Software_Version                       = "";
            this.Hardware_Version                       = "";
            this.Device_MAC_Address                     = "";
            this.Modem_Version                          = "";
            this.SIM_Card_Number                        = "";
            this.Active_Modules_And_Applications_BitMask       = 0;
            this.Device_Hardware_Type                   = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.DEVICE_VERSION_MESSAGE;
        }

        /// <summary>
        /// The bitmask is printed as 8 uppercase hex digits, so 0x1A appears as "BM:0000001A". The
        /// fields appear in a different order from their declarations: the bitmask comes before the
        /// MAC address.
        /// </summary>
        public        override      string              ToString()
        {
            return string.Format("SV:{0}, HV:{1}, BM:{2}, MAC:{3}, MV:{4}, SCN:{5}, HT:{6}", 
                                this.Software_Version, this.Hardware_Version, this.Active_Modules_And_Applications_BitMask.ToString("X8"),
                                 this.Device_MAC_Address, this.Modem_Version, this.SIM_Card_Number, this.Device_Hardware_Type);
        }
    }
}
