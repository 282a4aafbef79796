/*
 * Builds one AGPS packet and serializes it into a byte array with a fixed 9-byte header followed
 * by the payload. The header holds the type byte, the 32-bit address, the 16-bit payload length
 * and the 16-bit CRC, all big-endian. The CRC is stored as given and is never computed here.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class AGPS_Packet_Object
    {
        public AGPS_Packet_Type_Enum    Packet_Type;
        public ushort                   Packet_CRC;
        public uint                     Packet_Address;
        public List<byte>                 Packet_Data_List;

        public AGPS_Packet_Object()
        {
            this.Packet_Type = AGPS_Packet_Type_Enum.AGPS_UNKNOWN_PACKET_TYPE;
            this.Packet_CRC = 0;
            this.Packet_Address = 0;
            this.Packet_Data_List = new List<byte>();
        }

        /// <summary>
        /// Copies the caller's byte list, so later changes to that list do not alter this packet. A
        /// null list throws ArgumentNullException.
        /// </summary>
        public AGPS_Packet_Object(AGPS_Packet_Type_Enum _Packet_Type, ushort _Packet_CRC, uint _Packet_Address, List<byte> _Packet_Data_List)
        {
            this.Packet_Type = _Packet_Type;
            this.Packet_CRC = _Packet_CRC;
            this.Packet_Address = _Packet_Address;
            this.Packet_Data_List = new List<byte>(_Packet_Data_List);
        }

        public byte[] Get_AGPS_Packet_Array()
        {
            // Throws OverflowException when the payload holds more than 65535 bytes, because the
            // length field is only two bytes wide.
            ushort Packet_Data_Length = System.Convert.ToUInt16(Packet_Data_List.Count);
            List<byte> Firmware_Packet_Data_List = new List<byte>();

            Firmware_Packet_Data_List.Add(System.Convert.ToByte(this.Packet_Type));
            // Each multi-byte field is written high byte first. For example, address 0x08004000
            // becomes 08 00 40 00.
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 24) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 16) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 0) & 0xFF));
            Firmware_Packet_Data_List.AddRange(Packet_Data_List);

            return Firmware_Packet_Data_List.ToArray();
        }
    }
}
