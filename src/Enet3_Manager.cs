/*
 * Frames, sends and parses messages on a serial port using a byte-stuffed protocol: 0x3C opens a
 * frame, 0x3E closes it, 0x10 escapes those two bytes and itself, and an 8-bit additive checksum
 * sits just before the close byte. All state is static and shared, and Start_Enet3_Manager creates
 * the receive buffer, so it has to run before any receive call. Senders build a frame through
 * Insert_Byte_Into_Array, record a 16-bit CRC of the exact bytes written, and then write them.
 * Receivers pass each raw byte through the same CRC and through Process_Communication_Data_Byte. A
 * completed frame whose CRC equals the last sent one is dropped as an echo of this side's own
 * transmission.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Shadow_Programmer
{
    class Enet3_Manager
    {
        /// <summary>
        /// Payload of the frame being assembled, with escapes already undone. After a frame is
        /// accepted it holds that payload without its checksum byte until the next reset or start
        /// byte.
        /// </summary>
        public static List<byte> Incoming_Data_Buffer;
        /// <summary>
        /// True between a 0x3C start byte and the end of that frame; bytes arriving while it is
        /// false are counted as errors.
        /// </summary>
        public static bool Is_Recieving_Data;
        /// <summary>
        /// Set after a 0x10 escape so the next byte is translated: 0x01 becomes 0x3C, 0x02 becomes
        /// 0x3E and 0x10 stays 0x10.
        /// </summary>
        public static bool Is_Expecting_For_Pad_Byte;
        /// <summary>
        /// Set to 5 when a frame from the other side is accepted; LED_TX_ON_TIMER is set to 5 on
        /// each successful write.
        /// </summary>
        public static int LED_RX_ON_TIMER;
        public static int LED_TX_ON_TIMER;
        /// <summary>
        /// Incremented on each Process_Comm_Error call and zeroed only by Start_Enet3_Manager.
        /// </summary>
        public static int Total_Comm_Error_Count;
        /// <summary>
        /// Hex text of the last bytes written; Last_Data_Recieved_Str holds hex text of the bytes
        /// received since the last start byte.
        /// </summary>
        public static string Last_Data_Sent_Str;
        public static string Last_Data_Recieved_Str;
        /// <summary>
        /// CRC over every byte of the last frame written, used to recognise that same frame coming
        /// back.
        /// </summary>
        private static UInt16 Last_Message_Sent_CRC;
        /// <summary>
        /// Running CRC of received bytes; Calculate_CRC restarts it at each 0x3C, so it covers one
        /// frame.
        /// </summary>
        private static UInt16 Current_In_Message_CRC;

        public static void Start_Enet3_Manager()
        {
            if (Incoming_Data_Buffer == null)
            {
                Incoming_Data_Buffer = new List<byte>();
            }
            else
            {
                Incoming_Data_Buffer.Clear();
            }
            
            Is_Recieving_Data = false;
            Is_Expecting_For_Pad_Byte = false;
            Total_Comm_Error_Count = 0;
            LED_RX_ON_TIMER = 0;
            LED_TX_ON_TIMER = 0;
            Last_Message_Sent_CRC = 0;
            Current_In_Message_CRC = 0;
            Last_Data_Sent_Str = "";
            Last_Data_Recieved_Str = "";
        }

        /// <summary>
        /// Reads one byte at a time so it can stop right after the first accepted frame, leaving
        /// later bytes in the port for the next call. Returns true with that frame's payload still
        /// in Incoming_Data_Buffer. Returns false when the port is null, closed or empty, when no
        /// frame completes, or on any exception, which the empty catch swallows.
        /// </summary>
        public static bool Process_Enet_Manager(SerialPort Port_Connection)
        {
            try
            {
                if (Port_Connection == null || Port_Connection.IsOpen == false || Port_Connection.BytesToRead <= 0)
                {
                    return false;
                }

                while (Port_Connection.BytesToRead > 0)
                {
                    byte[] Data = new byte[1];

                    Port_Connection.Read(Data, 0, 1);

                    // The CRC is updated before parsing, so a start byte first restarts it and is
                    // then folded in, matching how a whole sent frame is covered.
                    Current_In_Message_CRC = Calculate_CRC(Current_In_Message_CRC, Data[0]);

                    if (Process_Communication_Data_Byte(Data[0], Port_Connection) == true)
                    {
                        // A CRC that differs from the last frame sent marks a real reply; the
                        // buffer is not cleared here so the caller can read it.
                        if (Current_In_Message_CRC != Last_Message_Sent_CRC)
                        {
                            LED_RX_ON_TIMER = 5;
                            return true;
                        }
                        else
                        {
                            // An identical CRC marks an echo of this side's own frame. It is
                            // discarded, and both CRCs are cleared so only one echo is suppressed
                            // per send.
                            Reset_Communication();
                            Last_Message_Sent_CRC = 0;
                            Current_In_Message_CRC = 0;
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Drains every byte currently waiting and returns one message object per accepted,
        /// non-echo frame, in arrival order. Returns null, not an empty list, when nothing was read
        /// or no frame was accepted. A frame cut off at the end of this read stays half-built in
        /// the static state and is finished by the next call.
        /// </summary>
        public static List<ENET_Message_Object> Get_Enet_Messages(SerialPort Port_Connection)
        {
            List<ENET_Message_Object> Enet_Message_List = new List<ENET_Message_Object>();
            
            try
            {
                if (Port_Connection == null || Port_Connection.IsOpen == false || Port_Connection.BytesToRead <= 0) { return null; }

                int Incoming_Bytes_Count = Port_Connection.BytesToRead;

                byte[] Incoming_Bytes_Array = new byte[Incoming_Bytes_Count];

                Port_Connection.Read(Incoming_Bytes_Array, 0, Incoming_Bytes_Count);

                for (int i = 0; i < Incoming_Bytes_Count; i++)
                {
                    Current_In_Message_CRC = Calculate_CRC(Current_In_Message_CRC, Incoming_Bytes_Array[i]);

                    if (Process_Communication_Data_Byte(Incoming_Bytes_Array[i], Port_Connection) == true)
                    {
                        if (Current_In_Message_CRC != Last_Message_Sent_CRC)
                        {
                            // The object receives the shared buffer and hex string as they stand,
                            // before Reset_Communication below clears them.
                            Enet_Message_List.Add(new ENET_Message_Object(Incoming_Data_Buffer, Last_Data_Recieved_Str)); 
                            
                            LED_RX_ON_TIMER = 5;
                        }
                        else
                        {
                            Last_Message_Sent_CRC = 0;
                            Current_In_Message_CRC = 0;
                        }
                     
                        // Reset after every completed frame, echo or not, so the next start byte
                        // begins from an empty buffer.
                        Reset_Communication();
                    }
                }
            }
            catch { }

            if  (Enet_Message_List != null && Enet_Message_List.Count > 0)
            {
                return Enet_Message_List;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Abandons the frame in progress and counts one more error; parsing resumes at the next
        /// 0x3C.
        /// </summary>
        private static void Process_Comm_Error(int Error_ID)
        {
            Reset_Communication();
            Total_Comm_Error_Count++;
        }

        /// <summary>
        /// One step of the receive state machine. Returns true only on a 0x3E that closes a frame
        /// of more than two bytes whose checksum matches. Every other outcome returns false,
        /// including errors that reset the state.
        /// </summary>
        private static bool Process_Communication_Data_Byte(byte RcvdByte, SerialPort Port_Connection)
        {
            byte Calculated_Checksum = 0;

            // Debug Purposes
            Last_Data_Recieved_Str += RcvdByte.ToString("X2");

            // A start byte always restarts the frame, even mid-frame or right after an escape,
            // because senders escape any data 0x3C. Reset clears the debug string, so it is set
            // back to the start byte here.
            if (RcvdByte == 0x3C)
            {
                Reset_Communication();
                Is_Recieving_Data = true;
                Last_Data_Recieved_Str = "3C";
            }
            else if ((Is_Recieving_Data == true) && (RcvdByte == 0x3E))
            {
                // Needs more than two bytes, so at least two payload bytes remain once the
                // checksum is removed, as in the two-byte ACK.
                if (Incoming_Data_Buffer.Count > 2)
                {
                    // A leading 0xFF is left out of the sum. For example, the ACK frame 3C FF FF
                    // FF 3E gives the buffer FF FF FF. The sum covers only the middle FF, which
                    // equals the last byte, so the frame passes and leaves FF FF.
                    if (Incoming_Data_Buffer[0] == 0xFF)
                    {
                        for (int i = 1; i < Incoming_Data_Buffer.Count - 1; i++)
                        {
                            // Byte addition wraps modulo 256, so 0x80 + 0x90 gives 0x10, matching
                            // the sender's Check_Sum.
                            Calculated_Checksum += Incoming_Data_Buffer[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Incoming_Data_Buffer.Count - 1; i++)
                        {
                            Calculated_Checksum += Incoming_Data_Buffer[i];
                        }
                    }

                    if (Calculated_Checksum == Incoming_Data_Buffer[Incoming_Data_Buffer.Count - 1])
                    {
                        // Remove checksum byte from data array
                        Incoming_Data_Buffer.RemoveAt(Incoming_Data_Buffer.Count - 1);
                        return true;
                    }
                    else
                    {
                        Process_Comm_Error(1);
                        return false;
                    }
                }
                else
                {
                    Process_Comm_Error(2);
                    return false;
                }
            }
            else if (Is_Recieving_Data == true)
            {
                // Undo the escape. Any other value after 0x10 is an error and resets the frame.
                if (Is_Expecting_For_Pad_Byte == true)
                {
                    Is_Expecting_For_Pad_Byte = false;

                    if (RcvdByte == 0x1)
                    {
                        Incoming_Data_Buffer.Add(0x3C);
                    }
                    else if (RcvdByte == 0x2)
                    {
                        Incoming_Data_Buffer.Add(0x3E);
                    }
                    else if (RcvdByte == 0x10)
                    {
                        Incoming_Data_Buffer.Add(0x10);
                    }
                    else
                    {
                        Process_Comm_Error(3);
                    }
                }
                else if (RcvdByte == 0x10)
                {
                    Is_Expecting_For_Pad_Byte = true;
                }
                else
                {
                    Incoming_Data_Buffer.Add(RcvdByte);
                }
            }
            else 
            {
                // Bytes outside any frame are errors; the reset changes nothing since no frame was
                // being received.
                Process_Comm_Error(4);
            }

            return false;
        }

        /// <summary>
        /// Keeps a sliding window of the last four bytes in the shared buffer and returns true when
        /// the window starts with '{' and ends with '}', whatever the middle two bytes are. For
        /// example, after 'x', '{', 'a', 'b', '}' the 'x' has been dropped and the result is true.
        /// </summary>
        private static bool Process_Version_Upgrade_Data_Byte(byte RcvdByte)
        {
            Incoming_Data_Buffer.Add(RcvdByte);
            if (Incoming_Data_Buffer.Count > 4)
            {
                Incoming_Data_Buffer.RemoveAt(0);
            }

            if (Incoming_Data_Buffer.Count < 4)
            {
                return false;
            }
            else if ((Incoming_Data_Buffer[0] == (byte)'{') && 
                (Incoming_Data_Buffer[3] == (byte)'}'))
            {
                return true;
            }
            else
            { 
                return false; 
            }
        }

        /// <summary>
        /// Frames Data as one byte per character after a five-byte header and writes it in a single
        /// call. Returns false without writing when a character is above 0xFF, since Convert.ToByte
        /// then throws, or when Data is null. Also returns false when the write fails. For example,
        /// Is_Zaltazo false and Data "A" give 3C 00 30 03 63 41 D7 3E, where D7 is 00+30+03+63+41.
        /// </summary>
        public static bool Send_Enet3_Command(SerialPort Port_Connection, string Data, bool Is_Zaltazo)
        {
            try
            {
                List<byte> Full_Data_Send_List = new List<byte>();
                byte[] Data_To_Send_Array = null;
                byte Check_Sum = 0;

                // Build Header
                Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x3C, false, false);
                // From here on every byte is escaped as needed and added to the checksum, so the
                // checksum covers the header after 0x3C as well as the data.
                Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x00, true, true);
                if (Is_Zaltazo == true)
                {
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x2c, true, true);
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0xf2, true, true);
                }
                else
                {
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x30, true, true);
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x03, true, true);
                }
                Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x63, true, true);

                // Convert from String to HEX
                for (int i = 0; i < Data.Length; i++)
                {
                    try
                    {
                        Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, Convert.ToByte(Data[i]), true, true);
                    }
                    catch 
                    { return false; }
                }

                // Add checksum byte at the end
                Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, Check_Sum, true, false);

                // Add Close Header
                Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x3E, false, false);

                // Send Data
                Data_To_Send_Array = Full_Data_Send_List.ToArray();

                // The CRC is taken from the exact escaped bytes, so an echo of this frame, parsed
                // byte by byte, produces the same value.
                Update_Last_Message_Sent_CRC(Data_To_Send_Array);

                Port_Connection.Write(Data_To_Send_Array, 0, Data_To_Send_Array.Length);
                LED_TX_ON_TIMER = 5;
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Uses the same framing as Send_Enet3_Command but takes raw bytes, so any value from 0x00
        /// to 0xFF can be sent, and uses 0x55 as the second type byte. A null or empty array
        /// returns false with nothing written.
        /// </summary>
        public static bool Send_Enet3_Binary_Command(SerialPort Port_Connection, byte[] Data_Array, bool Is_Zaltazo)
        {
            try
            {
                if (Data_Array != null && Data_Array.Length > 0)
                {
                    List<byte> Full_Data_Send_List = new List<byte>();
                    byte[] Data_To_Send_Array = null;
                    byte Check_Sum = 0;

                    // Build Header
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x3C, false, false);
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x00, true, true);
                    if (Is_Zaltazo == true)
                    {
                        Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x2c, true, true);
                        Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x55, true, true); // ((byte)'U')
                    }
                    else
                    {
                        Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x30, true, true);
                        Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x55, true, true); // ((byte)'U')
                    }
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x63, true, true);

                    // Add data bytes
                    for (int i = 0; i < Data_Array.Length; i++)
                    {
                        try
                        {
                            Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, Data_Array[i], true, true);
                        }
                        catch
                        { return false; }
                    }

                    // Add checksum byte at the end
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, Check_Sum, true, false);

                    // Add Close Header
                    Insert_Byte_Into_Array(ref Full_Data_Send_List, ref Check_Sum, 0x3E, false, false);

                    // Send Data
                    Data_To_Send_Array = Full_Data_Send_List.ToArray();

                    Update_Last_Message_Sent_CRC(Data_To_Send_Array);

                    Port_Connection.Write(Data_To_Send_Array, 0, Data_To_Send_Array.Length);
                    LED_TX_ON_TIMER = 5;
                    return true;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Writes the array as is, with no framing, escaping or checksum. Its CRC is still
        /// recorded, which also clears the incoming CRC. A null array makes Write throw, so the
        /// method returns false.
        /// </summary>
        public static bool Send_Version_Upgrade_Array(byte[] Data_Array, SerialPort Port_Connection)
        {
            try
            {
                Update_Last_Message_Sent_CRC(Data_Array);

                Port_Connection.Write(Data_Array, 0, Data_Array.Length);
                LED_TX_ON_TIMER = 5;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Adds Data_Byte to the checksum before escaping, so the checksum is over unescaped
        /// values. Delimiters are passed with both flags off so they go out raw; the checksum byte
        /// is escaped but not summed. For example, data 0x3E adds 0x3E to the sum and writes 10 02.
        /// </summary>
        private static void Insert_Byte_Into_Array(ref List<byte> Data_List, ref byte Check_Sum, byte Data_Byte, bool Pad_If_Need_To, bool Add_To_CheckSum)
        {
            if (Add_To_CheckSum == true)
            {
                Check_Sum += Data_Byte;
            }

            if (Pad_If_Need_To == false)
            {
                Data_List.Add(Data_Byte);
                return;
            }

            if (Data_Byte == 0x3C)
            {
                Data_List.Add(0x10);
                Data_List.Add(0x1);
            }
            else if (Data_Byte == 0x3E)
            {
                Data_List.Add(0x10);
                Data_List.Add(0x2);
            }
            else if (Data_Byte == 0x10)
            {
                Data_List.Add(0x10);
                Data_List.Add(0x10);
            }
            else
            {
                Data_List.Add(Data_Byte);
            }
        }

        /// <summary>
        /// Writes fixed frames without escaping. Their payloads FF FF FF and 00 00 00 both pass the
        /// receive checksum, leaving FF FF or 00 00 in the buffer once the checksum byte is
        /// removed.
        /// </summary>
        public static bool Send_Ack_Or_Nck(SerialPort Port_Connection, bool ACK)
        {
            try
            {
                byte[] Data_To_Send_Array;

                if (ACK)
                {
                    Data_To_Send_Array = new byte[] { 0x3C, 0xFF, 0xFF, 0xFF, 0x3E };
                }
                else // NACK
                {
                    Data_To_Send_Array = new byte[] { 0x3C, 0x0, 0x0, 0x0, 0x3E };
                }

                Update_Last_Message_Sent_CRC(Data_To_Send_Array);

                Port_Connection.Write(Data_To_Send_Array, 0, Data_To_Send_Array.Length);
                LED_TX_ON_TIMER = 5;

                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Meaningful only right after Process_Enet_Manager returns true, while the buffer still
        /// holds the accepted payload; an ACK leaves exactly FF FF.
        /// </summary>
        public static bool Is_Message_Is_ACK_Message()
        {
            if (Incoming_Data_Buffer.Count == 2)
            {
                if (Incoming_Data_Buffer[0] == 0xFF && Incoming_Data_Buffer[1] == 0xFF)
                { 
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Drops any partial frame and both debug strings but keeps the CRCs and the error count,
        /// so echo detection survives a reset.
        /// </summary>
        public static void Reset_Communication()
        {
            Incoming_Data_Buffer.Clear();
            Is_Recieving_Data = false;
            Is_Expecting_For_Pad_Byte = false;
            Last_Data_Recieved_Str = "";
            Last_Data_Sent_Str = "";
        }

        /// <summary>
        /// Records the CRC of a whole outgoing array and clears the incoming CRC. For a framed
        /// message the leading 0x3C already restarts the CRC, so the stored value covers exactly
        /// one frame.
        /// </summary>
        private static void Update_Last_Message_Sent_CRC(byte[] Data_To_Send_Array)
        {
            Last_Message_Sent_CRC = 0;
            Current_In_Message_CRC = 0;
            Last_Data_Sent_Str = "";

            if (Data_To_Send_Array != null && Data_To_Send_Array.Length > 0)
            {
                for (int i = 0; i < Data_To_Send_Array.Length; i++)
                {
                    Last_Message_Sent_CRC = Calculate_CRC(Last_Message_Sent_CRC, Data_To_Send_Array[i]);
                    Last_Data_Sent_Str += Data_To_Send_Array[i].ToString("X2"); // For debugging 
                }
            }

        }

        /// <summary>
        /// Bitwise 16-bit CRC, least significant bit first: each step shifts right and XORs 0x1021
        /// when the low bits of CRC and value differ. A 0x3C restarts it from zero, so every frame
        /// begins the same way: from 0, the start byte yields 0x0285.
        /// </summary>
        private static UInt16 Calculate_CRC(UInt16 Old_CRC, byte Value)
        {
            if (Value == 0x3C)
            {
                Old_CRC = 0;
            }

            for (int i = 0; i < 8; ++i)
            {
                if (((Old_CRC ^ Value) & 1) > 0)
                {
                    Old_CRC >>= 1;
                    Old_CRC ^= 0x1021;
                }
                else
                {
                    Old_CRC >>= 1;
                }
                Value >>= 1;
            }
            return Old_CRC;
        }
    }
}
