/*
 * Reports a modem FOTA status byte. The byte starts at 255, not 0.
 */
namespace Shadow_Programmer
{
    public class Modem_FOTA_Status_Message : Message_Details_Base_Object
    {
        public byte              FOTA_Status;

        public Modem_FOTA_Status_Message()
        {
            this.FOTA_Status    = 255;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.MODEM_FOTA_MESSAGE;
        }
    }
}
