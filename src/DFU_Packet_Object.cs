/*
 * Builds a DFU firmware packet and serializes it in three forms: plain bytes, bytes padded to a
 * fixed size, and the padded bytes as a hex string. Each form uses the same 9-byte big-endian
 * header: type (1 byte), address (4), payload length (2), CRC (2), followed by the payload. Each
 * padded form calls the byte builder, so all three stay in the same layout. The CRC is stored as
 * given and is not computed here.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class DFU_Packet_Object
    {
        public DFU_Packet_Type_Enum     Packet_Type;
        public ushort                   Packet_CRC;
        public uint                     Packet_Address;
        public List<byte>               Packet_Data_List;

        public DFU_Packet_Object()
        {
            this.Packet_Type = DFU_Packet_Type_Enum.UNKNOWN_PACKET_TYPE;
            this.Packet_CRC = 0;
            this.Packet_Address = 0;
            this.Packet_Data_List = new List<byte>();
        }

        /// <summary>
        /// The payload list is copied, so the caller may reuse or clear its own list. A null list
        /// throws ArgumentNullException.
        /// </summary>
        public DFU_Packet_Object(DFU_Packet_Type_Enum _Packet_Type,ushort _Packet_CRC ,uint  _Packet_Address ,List<byte> _Packet_Data_List)
        {
            this.Packet_Type        = _Packet_Type;
            this.Packet_CRC         = _Packet_CRC;
            this.Packet_Address     = _Packet_Address;
            this.Packet_Data_List   = new List<byte>(_Packet_Data_List);
        }

        public byte[]   Get_Firmware_Packet_Array()
        {
            // Converting the count throws OverflowException above 65535 bytes. For example, a
            // 256-byte payload gives length bytes 01 00.
            ushort          Packet_Data_Length = System.Convert.ToUInt16(this.Packet_Data_List.Count);
            List<byte> Firmware_Packet_Data_List = new List<byte>();

            Firmware_Packet_Data_List.Add(System.Convert.ToByte(this.Packet_Type));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 24) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 16) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 0) & 0xFF));
            Firmware_Packet_Data_List.AddRange(this.Packet_Data_List);

            return Firmware_Packet_Data_List.ToArray();
        }

        /// <summary>
        /// Appends 0xFF bytes until the array reaches Packet_Size. It never truncates, so a packet
        /// already longer than Packet_Size is returned unchanged. A zero or negative size adds no
        /// padding.
        /// </summary>
        public byte[]   Get_Firmware_Packet_Array_Padd_To_Size(int Packet_Size)
        {
            ushort          Packet_Data_Length          = System.Convert.ToUInt16(this.Packet_Data_List.Count);
            List<byte>        Firmware_Packet_Data_List   = new List<byte>();

            Firmware_Packet_Data_List.Add(System.Convert.ToByte(this.Packet_Type));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 24) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 16) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Address >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_Data_Length >> 0) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 8) & 0xFF));
            Firmware_Packet_Data_List.Add((byte)((Packet_CRC >> 0) & 0xFF));
            Firmware_Packet_Data_List.AddRange(Packet_Data_List);

            // Example: 9 header bytes plus 100 payload bytes give 109 bytes. With Packet_Size 128,
            // 19 bytes of 0xFF are added.
            while (Firmware_Packet_Data_List.Count < Packet_Size)
            {
                Firmware_Packet_Data_List.Add(0xFF);
            }

            return Firmware_Packet_Data_List.ToArray();
        }

        /// <summary>
        /// Produces two uppercase hex digits per byte, so the string is twice the padded length.
        /// For example, a type byte of 3 starts the string with "03". Any exception, such as a
        /// payload that is too long, is swallowed and "" is returned.
        /// </summary>
        public string   Get_Firmware_Packet_Array_Padd_To_Size_As_String(int Packet_Size)
        {
            try
            {
                byte[] Packet_In_Bytes = this.Get_Firmware_Packet_Array_Padd_To_Size(Packet_Size);
                string Packet_In_String = "";

                if( (Packet_In_Bytes != null) && (Packet_In_Bytes.Length > 0))
                {
                    for(int i = 0 ; i < Packet_In_Bytes.Length; i++)
                    {
                        Packet_In_String += Packet_In_Bytes[i].ToString("X2");
                    }

                    return Packet_In_String;
                }
            }
            catch { }
            return "";
        }
    }
}
