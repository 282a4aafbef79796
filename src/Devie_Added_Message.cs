/*
 * Reports that a device was added, with its ID and version string. Both start empty.
 */
namespace Shadow_Programmer
{
    public class Devie_Added_Message : Message_Details_Base_Object
    {
        public string            Device_ID;
        public string            Device_Version;

        public Devie_Added_Message()
        {
            this.Device_ID          = "";
            this.Device_Version     = "";
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.DEVICE_ADDED_MESSAGE;
        }
    }
}
