/*
 * Reports a device acknowledgement: the reference number of the acknowledged message, a result
 * code that defaults to success, and a parameter ID that defaults to unknown.
 */
namespace Shadow_Programmer
{
    public class Device_ACK_Message : Message_Details_Base_Object
    {
        public uint             Original_Message_Refernce_Number;
        public byte             ACK_Result;
        public ushort           Save_Parameter_ID;

        public Device_ACK_Message()
        {
            this.Original_Message_Refernce_Number   = 0;
            this.ACK_Result                         = (byte)Messages_ACK_Error_Codes_Enum.SUCCESS;
            this.Save_Parameter_ID                  = (ushort)Messages_ACK_Parameter_ID_Types_Enum.UNKNOWN_ACK_PARAMETER_ID;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.ACK_MESSAGE;
        }
    }
}
