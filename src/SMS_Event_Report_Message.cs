/*
 * Wraps the text of a received SMS in a message of type SMS_RECIEVED_EVENT.
 */
namespace Shadow_Programmer
{
    public class SMS_Event_Report_Message : Message_Details_Base_Object
    {

        public string     SMS_Message;

        public SMS_Event_Report_Message(string _SMS_Message)
        {
            this.SMS_Message = _SMS_Message;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.SMS_RECIEVED_EVENT;
        }
    }
}
