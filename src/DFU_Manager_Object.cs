/*
 * Keeps DFU packets in a list with a validity flag and a send position; Reset clears the list in
 * place and sets the flag and position back to false and 0.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Shadow_Programmer
{
    public class DFU_Manager_Object
    {
        public bool Have_Valid_Data;
        public int Send_Commands_Current_Position;
        public List<DFU_Packet_Object> Commands_List; 

        public DFU_Manager_Object()
        {
            Have_Valid_Data = false;
            Send_Commands_Current_Position = 0;
            Commands_List = new List<DFU_Packet_Object>();
        }

        public void Reset()
        {
            Have_Valid_Data = false;
            Send_Commands_Current_Position = 0;
            Commands_List.Clear();
        }
    }
}
