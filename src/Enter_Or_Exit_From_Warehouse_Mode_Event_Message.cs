/*
 * Reports entry to or exit from warehouse mode. Any nonzero byte means enter, so only 0 produces
 * the "Exit" description. The description is fixed when the object is built.
 */
namespace Shadow_Programmer
{
    public class Enter_Or_Exit_From_Warehouse_Mode_Event_Message : Message_Details_Base_Object
    {
        public byte              Enter_Or_Exit_Status_Status;
        public string            Enter_Or_Exit_Status_Status_Description;

        public Enter_Or_Exit_From_Warehouse_Mode_Event_Message(byte Is_Enter)
        {
            this.Enter_Or_Exit_Status_Status = Is_Enter;

            if (this.Enter_Or_Exit_Status_Status > 0)
            {
                this.Enter_Or_Exit_Status_Status_Description = "Device Enter To Warehouse Mode";
            }
            else
            {
                this.Enter_Or_Exit_Status_Status_Description = "Device Exit From Warehouse Mode";
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.ENTER_EXIT_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE;
        }
    }
}
