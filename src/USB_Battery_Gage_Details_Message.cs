/*
 * Holds battery gauge readings in 16-bit fields, all zero until set. Average_Current,
 * Average_Power and State_Of_Health are signed and can go negative, while the others are unsigned.
 */
using System;

namespace Shadow_Programmer
{
    public class USB_Battery_Gage_Details_Message
    {
        public UInt16 State_Of_Chanrge;
        public UInt16 Battery_voltage;
        public Int16 Average_Current;
        public UInt16 Full_Capacity;
        public UInt16 Remaining_Capacity;
        public Int16 Average_Power;
        public Int16 State_Of_Health;

        public USB_Battery_Gage_Details_Message()
        {
            State_Of_Chanrge = 0;
            Battery_voltage = 0;
            Average_Current = 0;
            Full_Capacity = 0;
            Remaining_Capacity = 0;
            Average_Power = 0;
            State_Of_Health = 0; 
        }  
    }
}
