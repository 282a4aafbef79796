/*
 * Wraps a single event ID byte and maps it to a fixed description. Get_Message_Type always returns
 * SIMPLE_EVENT_REPORT_MESSAGE, whatever the ID. The event ID byte is read as a Messages_Types_Enum
 * value, so the same numbering applies to both. The description is set once in the constructor.
 */
namespace Shadow_Programmer
{
    public class Simple_Event_Report_Message : Message_Details_Base_Object
    {
        public byte       Event_EID;
        public string     Event_Description;

        public Simple_Event_Report_Message(byte _Event_EID)
        {
            this.Event_EID = _Event_EID;

            try
            {
                // Casting a byte to the enum does not validate it, so IDs with no case here take the
                // default; the two empty cases leave Event_Description null.
                switch ((Messages_Types_Enum)this.Event_EID)
                {

                    // Each pair of cases gives a start and a stop form. For example, an ID equal
                    // to FAST_TRACK_END_EVENT gives "Fast Track Stopped Event".
                    case Messages_Types_Enum.FAST_TRACK_START_EVENT: this.Event_Description = "Fast Track Started Event"; break;
                    case Messages_Types_Enum.FAST_TRACK_END_EVENT: this.Event_Description = "Fast Track Stopped Event"; break;

                    case Messages_Types_Enum.SMART_TRACK_START_EVENT: this.Event_Description = "Smart Track Started Event"; break;
                    case Messages_Types_Enum.SMART_TRACK_END_EVENT: this.Event_Description = "Smart Track Stopped Event"; break;

                    case Messages_Types_Enum.EDRX_IS_ACTIVE_EVENT_REPORT_MESSAGE: this.Event_Description = "EDRX Active Event"; break;
                    case Messages_Types_Enum.EDRX_IS_NOT_ACTIVE_EVENT_REPORT_MESSAGE: this.Event_Description = "EDRX Not Active Event"; break;
                    case Messages_Types_Enum.EDRX_IS_IS_FINISHED_EVENT_REPORT_MESSAGE: this.Event_Description = "EDRX Finished Event"; break;
                    case Messages_Types_Enum.EDRX_IS_ABOUT_TO_FINISH_EVENT_REPORT_MESSAGE: this.Event_Description = "EDRX Is About To Finish Event"; break;

                    case Messages_Types_Enum.LOCATION_REPORT_WITH_NEARBY_NETWORK_CELLS_EVENT_REPORT_MESSAGE: break;
                    case Messages_Types_Enum.DEVICE_STATISTICS_MESSAGE: break;
                    default: this.Event_Description = "Uknown event Type"; break;
                }
            }
            catch
            {
                this.Event_Description = "Uknown event Type";
            }

        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)(Messages_Types_Enum.SIMPLE_EVENT_REPORT_MESSAGE);
        }
    }
}
