/*
 * Reports a safety accident: its type, its report type and the peak reading on each axis. By
 * default no trigger is found, the report type is real and all peaks are 0.
 */
namespace Shadow_Programmer
{
    public class Safety_Accident_Event : Message_Details_Base_Object
    {
        public SAFETY_Accidents_Types_Enum      Accident_Type;
        public SAFETY_Accidents_Reports_Types_Enum Accident_Report_Type;
        public short                            Accident_Peak_On_X;
        public short                            Accident_Peak_On_Y;
        public short                            Accident_Peak_On_Z;

        public Safety_Accident_Event()
        {
            this.Accident_Type          = SAFETY_Accidents_Types_Enum.No_Accident_Trigger_Found;
            this.Accident_Report_Type   = SAFETY_Accidents_Reports_Types_Enum.Real_Accident_Report_Type;
            this.Accident_Peak_On_X     = 0;
            this.Accident_Peak_On_Y     = 0;
            this.Accident_Peak_On_Z     = 0;
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.SAFETY_ACCIDENT_REPORT_MESSAGE;
        }
    }
}
