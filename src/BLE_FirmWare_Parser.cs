/*
 * Turns a DFU firmware pair, a .dat file and a .bin file, into an ordered list of packets in
 * DFU_Manager_Object.Commands_List, each carrying a type, a flash address, a payload and a CRC of
 * that payload. Try_To_Parse_DFU_Files resets the target, optionally queues a one-byte hardware
 * validation packet, then queues the DAT data in 250-byte chunks, the BIN data the same way, an
 * image details packet describing both files, and finally a start packet. One CRC routine serves
 * both the per-packet CRCs and the whole-file checksums inside the image details packet.
 * Have_Valid_Data is set only when every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Shadow_Programmer
{
    class BLE_FirmWare_Parser
    {
        /// <summary>
        /// Payload bytes per data packet; the last packet of each file carries the remainder.
        /// </summary>
        const uint MAXIMAL_PACKET_DATA_SIZE = 250;

        /// <summary>
        /// Start addresses per packet type: image details, then DAT chunks, then BIN chunks; chunk
        /// addresses grow from these starts by each packet's length.
        /// </summary>
        const uint DFU_IMAGE_DETAILS_START_ADDRESS_IN_FLASH = 0x40000;
        const uint DFU_DAT_FILE_START_ADDRESS_IN_FLASH      = 0x40100;
        const uint DFU_BIN_FILE_START_ADDRESS_IN_FLASH      = 0x40300;
    


        /// <summary>
        /// Result_Object must not be null; it is reset first, so its list holds only what this call
        /// builds. Returns true only when both files exist and every packet builder succeeds.
        /// </summary>
        public static Boolean Try_To_Parse_DFU_Files(string BIN_File_Name_And_Path, string DAT_File_Name_And_Path, byte Hardware_Type, bool Prefrom_Hardware_Validation, ref DFU_Manager_Object Result_Object)
        {
            try
            {
                if (Result_Object != null)
                {
                    Result_Object.Reset();

                    if (File.Exists(BIN_File_Name_And_Path) && File.Exists(DAT_File_Name_And_Path))
                    {                        
                        // Read_File_Data returns null on a read error, and the data packet builder
                        // then returns false, so an unreadable file fails the parse.
                        byte[] DAT_File_Data_Array = Read_File_Data(DAT_File_Name_And_Path);
                        byte[] BIN_File_Data_Array = Read_File_Data(BIN_File_Name_And_Path);

                        if (Prefrom_Hardware_Validation == true)
                        {
                            // Type 0 is what AppSettings.Get_Hardware_Type returns for a missing
                            // or bad .TYP file, so validation can't proceed without one.
                            if (Hardware_Type > 0)
                            {
                                // Queued before anything else, so it comes ahead of all data
                                // packets in the list.
                                Try_To_Update_Hardware_Validation_Packet(Hardware_Type, ref Result_Object);
                            }
                            else
                            {
                                return false;
                            }
                        }                      

                        // The && chain runs left to right and stops at the first false, so DAT
                        // packets always precede BIN packets and the image details packet follows
                        // both; an empty file makes its builder return false.
                        if (Try_To_Update_Regular_Data_Packets(ref Result_Object, DAT_File_Data_Array, DFU_DAT_FILE_START_ADDRESS_IN_FLASH, DFU_Packet_Type_Enum.DAT_DATA_PACKET_TYPE) &&
                            Try_To_Update_Regular_Data_Packets(ref Result_Object, BIN_File_Data_Array, DFU_BIN_FILE_START_ADDRESS_IN_FLASH, DFU_Packet_Type_Enum.BIN_DATA_PACKET_TYPE) &&
                            Try_To_Update_Image_Details_Packet(ref Result_Object, DAT_File_Data_Array, BIN_File_Data_Array)
                            )
                        {
                            if(Try_To_Update_Start_DFU_Process_Packet(ref Result_Object))
                            {
                                // Set only here, after the start packet has been queued as the
                                // last item.
                                Result_Object.Have_Valid_Data = true;
                                return true;
                            }

                            // If the start packet can't be added, the packets already queued are
                            // cleared.
                            Result_Object.Reset();
                        }
                    }

                }
            }
            catch
            {
            }

            return false;
        }



        #region Hardware_Validation_Packet

        /// <summary>
        /// Payload is the single hardware type byte at address 0; type 3 gives payload [0x03] with
        /// the CRC of that one byte.
        /// </summary>
        static bool  Try_To_Update_Hardware_Validation_Packet(byte Hardware_Type, ref DFU_Manager_Object Result_Object)
        {
            try
            {
                List<byte> Packet_Data = new List<byte>();
                Packet_Data.Add(Hardware_Type);
                Result_Object.Commands_List.Add(new DFU_Packet_Object(DFU_Packet_Type_Enum.HARDWARE_VALIDATION_PACKET_TYPE, Get_Data_List_CRC(Packet_Data), 0, Packet_Data));

                return true;
            }
            catch
            {
            }

            return false;
        }
        #endregion //Hardware_Validation_Packet


        #region Start_DFU_Process_Packet

        /// <summary>
        /// Payload is the single byte 0x01 at address 0, with its CRC computed the same way as
        /// every other packet's.
        /// </summary>
        static bool  Try_To_Update_Start_DFU_Process_Packet(ref DFU_Manager_Object Result_Object)
        {
            try
            {
                List<byte> Packet_Data = new List<byte>();
                Packet_Data.Add(0x01);
                Result_Object.Commands_List.Add(new DFU_Packet_Object(DFU_Packet_Type_Enum.START_DFU_PROCESS_PACKET_TYPE, Get_Data_List_CRC(Packet_Data), 0, Packet_Data));

                return true;
            }
            catch
            {
            }

            return false;
        }
        #endregion //Start_DFU_Process_Packet


        #region Regular_Data_Packets

        /// <summary>
        /// Splits Data_Array into packets of at most 250 bytes, each addressed at
        /// Data_Start_Address plus the bytes already queued. A 600-byte BIN file gives packets at
        /// 0x40300 (250 bytes), 0x403FA (250) and 0x404F4 (100). Returns false for null or empty
        /// input.
        /// </summary>
        static bool  Try_To_Update_Regular_Data_Packets(ref DFU_Manager_Object Result_Object, byte[] Data_Array, uint Data_Start_Address, DFU_Packet_Type_Enum Packet_Type)
        {
            try
            {
                if (Data_Array != null && Data_Array.Length > 0)
                {
                    uint Current_Data_Address = Data_Start_Address;
                    List<byte> Packet_Data = new List<byte>();

                    for (int i = 0; i < Data_Array.Length; i++)
                    {
                        Packet_Data.Add(Data_Array[i]);
                        
                        if (Packet_Data.Count >= MAXIMAL_PACKET_DATA_SIZE)
                        {
                            Result_Object.Commands_List.Add(new DFU_Packet_Object(Packet_Type, Get_Data_List_CRC(Packet_Data), Current_Data_Address, Packet_Data));
                            // Advancing by the actual count keeps chunk addresses contiguous, with
                            // no gaps or overlaps.
                            Current_Data_Address += Convert.ToUInt32(Packet_Data.Count);
                            // The working list is cleared after its packet is queued and refilled
                            // for the next chunk.
                            Packet_Data.Clear();
                        }
                    }

                    // Queues the final partial chunk; when the length is an exact multiple of 250
                    // the list is empty here and nothing extra is added.
                    if (Packet_Data.Count > 0)
                    {
                        Result_Object.Commands_List.Add(new DFU_Packet_Object(Packet_Type, Get_Data_List_CRC(Packet_Data), Current_Data_Address, Packet_Data));
                    }

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
        #endregion //Regular_Data_Packets


        #region Image_Details_Packet

        /// <summary>
        /// Builds one 20-byte payload at 0x40000 with two 10-byte records, DAT first then BIN: four
        /// fixed header bytes, the file length as four bytes most significant first, and the file
        /// CRC as two bytes most significant first. A 141-byte DAT file gives length bytes 00 00 00
        /// 8D.
        /// </summary>
        static bool  Try_To_Update_Image_Details_Packet(ref DFU_Manager_Object Result_Object, byte[] DAT_File_Data_Array, byte[] BIN_File_Data_Array)
        {
            try
            {
                if (DAT_File_Data_Array != null && DAT_File_Data_Array.Length > 0 && BIN_File_Data_Array != null && BIN_File_Data_Array.Length > 0)
                {
                    uint DAT_File_Length       = Convert.ToUInt32(DAT_File_Data_Array.Length);
                    uint BIN_File_Length       = Convert.ToUInt32(BIN_File_Data_Array.Length);

                    // These CRCs cover whole files, unlike the per-chunk CRCs of the data packets.
                    ushort DAT_File_CRC        = Get_Buffer_CRC(DAT_File_Data_Array);
                    ushort BIN_File_CRC        = Get_Buffer_CRC(BIN_File_Data_Array);

                    DFU_Packet_Object Packet;
                    Packet = new DFU_Packet_Object();

                    Packet.Packet_Type         = DFU_Packet_Type_Enum.IMAGE_DETAILS_PACKET_TYPE;
                    Packet.Packet_Address      = DFU_IMAGE_DETAILS_START_ADDRESS_IN_FLASH;

                    Packet.Packet_Data_List.Add(0);                                     //Image_ID MSB    (DAT)
                    Packet.Packet_Data_List.Add(4);                                     //Image_ID LSB    (DAT)
                    Packet.Packet_Data_List.Add(1);                                     //Image Type      (DAT)
                    Packet.Packet_Data_List.Add(0);                                     //Image offset    (DAT)

                    Packet.Packet_Data_List.Add((byte)((DAT_File_Length >> 24) & 0xFF));//DAT file size
                    Packet.Packet_Data_List.Add((byte)((DAT_File_Length >> 16) & 0xFF));//DAT file size
                    Packet.Packet_Data_List.Add((byte)((DAT_File_Length >>  8) & 0xFF));//DAT file size
                    Packet.Packet_Data_List.Add((byte)((DAT_File_Length      ) & 0xFF));//DAT file size

                    Packet.Packet_Data_List.Add((byte)((DAT_File_CRC >> 8)     & 0xFF));//DAT file CRC
                    Packet.Packet_Data_List.Add((byte)((DAT_File_CRC     )     & 0xFF));//DAT file CRC


                    Packet.Packet_Data_List.Add(0);                                     //Image_ID MSB    (BIN)
                    Packet.Packet_Data_List.Add(4);                                     //Image_ID LSB    (BIN)
                    Packet.Packet_Data_List.Add(3);                                     //Image Type      (BIN)
                    Packet.Packet_Data_List.Add(0);                                     //Image offset    (BIN)

                    Packet.Packet_Data_List.Add((byte)((BIN_File_Length >> 24) & 0xFF));//BIN file size
                    Packet.Packet_Data_List.Add((byte)((BIN_File_Length >> 16) & 0xFF));//BIN file size
                    Packet.Packet_Data_List.Add((byte)((BIN_File_Length >>  8) & 0xFF));//BIN file size
                    Packet.Packet_Data_List.Add((byte)((BIN_File_Length      ) & 0xFF));//BIN file size

                    Packet.Packet_Data_List.Add((byte)((BIN_File_CRC >> 8)     & 0xFF));//BIN file CRC
                    Packet.Packet_Data_List.Add((byte)((BIN_File_CRC     )     & 0xFF));//BIN file CRC

                    // The packet CRC covers all 20 payload bytes, including the two file CRCs.
                    Packet.Packet_CRC          = Get_Data_List_CRC(Packet.Packet_Data_List);

                    Result_Object.Commands_List.Add(Packet);
                    
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
        #endregion


        #region Crc_Calculation
        /// <summary>
        /// Sizes the buffer from the stream length and fills it with one Read call; any exception
        /// returns null, which the callers treat as failure.
        /// </summary>
        static byte[] Read_File_Data(string Path)
        {
            try
            {
                FileStream Stream;
                Stream = new FileStream(Path, FileMode.Open, FileAccess.Read);
                int Length = (int)Stream.Length;

                byte[] Data_Array = new byte[Length];
                Stream.Read(Data_Array, 0, Length);
                Stream.Close();

                return Data_Array;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Runs Calculate_CRC over each byte from a start value of 0xFFFF; a null or empty list
        /// returns 0xFFFF unchanged.
        /// </summary>
        static ushort  Get_Data_List_CRC(List<byte> Data_Array)
        {
            ushort Result_CRC = 0xFFFF;

            try
            {
                if (Data_Array != null && Data_Array.Count > 0)
                {
                    for (int i = 0; i < Data_Array.Count; i++)
                    {
                        Result_CRC = Calculate_CRC(Result_CRC, Data_Array[i]);
                    }
                }
            }
            catch
            {
            }

            return Result_CRC;
        }

        /// <summary>
        /// Same calculation as Get_Data_List_CRC but over an array, so whole files and packet
        /// payloads get identical CRCs for identical bytes.
        /// </summary>
        static ushort  Get_Buffer_CRC(byte[] Data_Array)
        {
            ushort Result_CRC = 0xFFFF;

            try
            {
                if (Data_Array != null && Data_Array.Length > 0)
                {
                    for (int i = 0; i < Data_Array.Length; i++)
                    {
                        Result_CRC = Calculate_CRC(Result_CRC, Data_Array[i]);
                    }
                }
            }
            catch
            {
            }

            return Result_CRC;
        }

        /// <summary>
        /// Processes Value least significant bit first: for each of 8 bits, if the low bits of
        /// Old_CRC and Value differ it shifts right and XORs with 0x1021, otherwise it only shifts
        /// right. From 0xFFFF with Value 0x01, bit 0 matches so the CRC becomes 0x7FFF, and bit 1
        /// differs so it becomes 0x3FFF ^ 0x1021 = 0x2FDE.
        /// </summary>
        static ushort Calculate_CRC(ushort Old_CRC, byte Value)
        {
            byte CNT_SHIFT = 0;

            for (CNT_SHIFT = 0; CNT_SHIFT < 8; CNT_SHIFT++)
            {
                if (((Old_CRC ^ Value) & 0x01) > 0)
                {
                    Old_CRC = (ushort)((Old_CRC >> 1) ^ 0x1021);
                }
                else
                {
                    Old_CRC = (ushort)(Old_CRC >> 1);
                }

                Value >>= 1;
            }

            return Old_CRC;
        }
        #endregion //Crc_Calculation
    }
}
