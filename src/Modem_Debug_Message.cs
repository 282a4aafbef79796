/*
 * Holds the modem and GPS figures of the device's last session as public fields for a parser to
 * fill. Its only behaviour is the type code required by the abstract base.
 */
using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// Modem and GPS details of the device's last session.
    /// </summary>
    public class Modem_Debug_Message : Message_Details_Base_Object
    {
        public UInt32            Device_Operations_BitMask;
        public byte              Modem_Last_Session_Signal_Strangth;
        public Int16             Modem_Last_Session_Antena_RSSI;
        public UInt32            Modem_Last_Session_Total_Time;
        public UInt16            Modem_Last_Session_Total_Messages_Sent;
        public UInt16            Total_Seconds_To_Find_Device_Location;
        public UInt32            External_GPS_AGCp;
        public byte              External_GPS_SatCount;
        public byte              External_GPS_Visible_Satellites;
        public UInt32            Total_Battery_Left_In_Percentage;
        public UInt16            Total_Seconds_To_Find_GPS_Clock;
        public UInt16            Total_Seconds_To_Attach_To_Network;

        public        override      byte                Get_Message_Type()
        {
            // The enum value is narrowed to a byte, the same type as Server_Message.Message_Type.
            return (byte)Messages_Types_Enum.DEBUG_MESSAGE;
        }
    }
}
