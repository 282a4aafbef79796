/*
 * Reports that a device was removed, with its ID and version string. Both start empty.
 */
namespace Shadow_Programmer
{
    public class Devie_Removed_Message : Message_Details_Base_Object
    {
        public string            Device_ID;
        public string            Device_Version;

        public Devie_Removed_Message()
        {
            this.Device_ID          = "";
            this.Device_Version     = "";
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.DEVICE_REMOVED_MESSAGE;
        }
    }
}
