/*
 * Location report message. Its only field, Temp_Value, starts at 1 and carries no location data.
 */
namespace Shadow_Programmer
{
    public class Device_Location_Report_Message : Message_Details_Base_Object
    {
        public int         Temp_Value;

        public Device_Location_Report_Message()
        {
            this.Temp_Value = 1;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.DEVICE_LOCATION_REPORT_MESSAGE;
        }
    }
}
