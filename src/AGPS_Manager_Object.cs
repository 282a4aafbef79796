/*
 * Keeps AGPS packets in a list with a validity flag and a send position; Reset puts all three back
 * to the constructor's empty state.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class AGPS_Manager_Object
    {
        public bool Have_Valid_Data;
        public int Send_Commands_Current_Position;
        public List<AGPS_Packet_Object> Commands_List; 

        public AGPS_Manager_Object()
        {
            Have_Valid_Data = false;
            Send_Commands_Current_Position = 0;
            Commands_List = new List<AGPS_Packet_Object>();
        }

        public void Reset()
        {
            Have_Valid_Data = false;
            Send_Commands_Current_Position = 0;
            // Clear empties the same list instance, so any other reference to Commands_List also
            // sees it empty.
            Commands_List.Clear();
        }
    }
}
