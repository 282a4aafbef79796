/*
 * Reports a device error by type and level. Error_Data starts null rather than empty, so readers
 * must allow for null.
 */
namespace Shadow_Programmer
{
    public class Error_Report_Message : Message_Details_Base_Object
    {
        public byte            Error_Type;
        public byte            Error_Level;
        public string       Error_Data;

        public Error_Report_Message()
        {
            this.Error_Type    = 0;
            this.Error_Level   = 0;
            this.Error_Data    = null;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.ERROR_REPORT_MESSAGE;
        }
    }
}
