/*
 * Holds a device status report: a timestamp, a hardware bitmask, two float readings, counters of
 * active seconds, and counts of connection and location results. The constructor creates a new
 * timestamp object and zeroes every other field.
 */
using System;

namespace Shadow_Programmer
{
    public class USB_Devie_Status_Message
    {
        /// <summary>
        /// This is created in the constructor, so it is not null on a new instance.
        /// </summary>
        public GPS_TimeStamp_Details_Object Device_Time;
        public UInt64 Hardware_Status_Bitmask;
        public float VBAT;
        public float PBAT;
        public Int16 CSS;
        public uint Total_Seconds_Device_Is_Active;
        public uint Total_Seconds_Modem_Is_Active;
        public uint Total_Seconds_External_GPS_Is_Active;
        /// <summary>
        /// The Enet, button and LED timers are ushort, so they cap at 65535 seconds (about 18.2
        /// hours). The device, modem and GPS timers are uint.
        /// </summary>
        public ushort Total_Seconds_Enet_Is_Active;
        public ushort Total_Seconds_Button_Is_Active;
        public ushort Total_Seconds_LEDs_Is_Active;
        /// <summary>
        /// Each of these success and error counters is a ushort, so it can hold at most 65535.
        /// </summary>
        public ushort Total_Succsessfully_Server_Connection;
        public ushort Total_Error_Server_Connection;
        public ushort Total_Succsessfully_Find_GPS_Location;
        public ushort Total_Errors_Find_GPS_Location;
        public uint Total_Seconds_Before_Server_Connection;
        public byte Modem_Current_Status;
        public UInt16 Modem_Debug_Mode_Active_Timeout_Timer;
        public UInt16 Last_Session_Total_Seconds; 

        public USB_Devie_Status_Message()
        {
            Device_Time = new GPS_TimeStamp_Details_Object();
            Hardware_Status_Bitmask = 0;
            VBAT = 0.0f;
            PBAT = 0.0f;
            CSS = 0;
            Total_Seconds_Device_Is_Active = 0;
            Total_Seconds_Modem_Is_Active = 0;
            Total_Seconds_External_GPS_Is_Active = 0;
            Total_Seconds_Enet_Is_Active = 0;
            Total_Seconds_Button_Is_Active = 0;
            Total_Seconds_LEDs_Is_Active = 0;
            Total_Succsessfully_Server_Connection = 0;
            Total_Error_Server_Connection = 0;
            Total_Succsessfully_Find_GPS_Location = 0;
            Total_Errors_Find_GPS_Location = 0;
            Total_Seconds_Before_Server_Connection = 0;
            Modem_Current_Status = 0;
            Modem_Debug_Mode_Active_Timeout_Timer = 0;
            Last_Session_Total_Seconds = 0;
        } 
    }
}
