/*
 * Turns one message, already split into string fields, into typed detail objects attached to a
 * Server_Message. The public entry point switches on Message.Message_Type and hands the fields to
 * one private parser per type. Each parser checks the field count, converts fields at fixed
 * positions, and stores its result in Message.Message_Details. The event parser also writes a
 * fixed block of fields straight into properties of the message. Binary payloads arrive as hex
 * text, are decoded into byte lists, and are read big-endian through a position counter passed by
 * ref between helpers. Each Try_To_Parse method catches its own exceptions, so bad input never
 * reaches the caller as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shadow_Programmer
{
    /// <summary>
    /// All members are static and the class declares no fields. Calls share no state beyond the
    /// Server_Message and the position counters passed between the helpers.
    /// </summary>
    public class StarLink_Parser
    {

        /// <summary>
        /// Try to parse the recived message from StarLink server
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        /// <param name="Message_Refernce_Number_Finish_To_Process">A refernce to the StarLink Message Refernce Number of Message that Sent to the Device and need to be close after this Functions </param>
        public static void Try_To_Parse_StarLink_Message_Recieved(string[] Message_Fields, ref Server_Message Message, ref UInt32 Message_Refernce_Number_Finish_To_Process)
        {
            // The whole dispatch is wrapped so that an exception from any sub-parser ends the call
            // silently. Callers must inspect Message.Message_Details to learn whether parsing
            // produced anything.
            try
            {
                // A null or empty field array and a null Message are both ignored. None of the
                // parsers in this class read fields 0 to 2; every read starts at index 3 or later.
                if (Message_Fields != null && Message_Fields.Length > 0 && Message != null)
                {
                    // Message_Type is cast to Messages_Types_Enum. A value with no case below
                    // falls out of the switch and leaves Message unchanged.
                    switch((Messages_Types_Enum)Message.Message_Type)
                    {
                        // Only the version, ACK and parameter request handlers take the reference
                        // number by ref. The other handlers receive just the fields and the
                        // message.
                        case (Messages_Types_Enum.DEVICE_VERSION_MESSAGE): { Try_To_Parse_Version_Message_Recieved(Message_Fields, ref Message, ref Message_Refernce_Number_Finish_To_Process); break; }
                        case (Messages_Types_Enum.ACK_MESSAGE): { Try_To_Parse_ACK_Message_Recieved(Message_Fields, ref Message,ref Message_Refernce_Number_Finish_To_Process); break; }
                        case (Messages_Types_Enum.PARAMETER_REQUEST_MESSAGE): { Try_To_Parse_Parameters_Request_Message_Recieved(Message_Fields, ref Message, ref Message_Refernce_Number_Finish_To_Process); break; }
                        case (Messages_Types_Enum.EVENT_MESSAGE): { Try_To_Parse_Event_Message_Recieved(Message_Fields, ref Message); break; }
                        case (Messages_Types_Enum.PARKING_EVENT_MESSAGE): { Try_To_Parse_Parking_Event_Message_Recieved(Message_Fields, ref Message); break; }
                        case (Messages_Types_Enum.TRIP_EVENT_MESSAGE): { Try_To_Parse_Trip_Event_Message_Recieved(Message_Fields, ref Message); break; }
                        case (Messages_Types_Enum.DEBUG_MESSAGE): { Try_To_Parse_Debug_Message_Recieved(Message_Fields, ref Message); break; }
                        case (Messages_Types_Enum.DEVICE_STATISTICS_MESSAGE): { Try_To_Parse_Device_Statistics_Message_Recieved(Message_Fields, ref Message); break; }
                        // Binary blackbox data is its own message type here. It is distinct from
                        // the text-sample blackbox packets that arrive inside an event message and
                        // are handled by the internal safety parsers further down.
                        case (Messages_Types_Enum.SAFETY_BINARY_BLACKBOX_DATA_MESSAGE):
                            {
                                Try_To_Parse_Safety_Binary_Accident_Data_Message_Recieved(Message_Fields,ref Message);
                                break;
                            }
                        case (Messages_Types_Enum.MODEM_FOTA_MESSAGE): { Try_To_Parse_Modem_FOTA_Status_Message_Recieved(Message_Fields, ref Message); break; }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the recvied message from Starlink server as the Version Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        /// <param name="Message_Refernce_Number_Finish_To_Process">A refernce to the StarLink Message Refernce Number of Message that Sent to the Device and need to be close after this Functions </param>
        private static void Try_To_Parse_Version_Message_Recieved(string[] Message_Fields, ref Server_Message Message, ref UInt32 Message_Refernce_Number_Finish_To_Process)
        {
            // The detail object is assigned to Message only after every conversion has succeeded.
            // A non-numeric field 5, or an invalid optional field 9, therefore throws into the
            // catch and leaves any earlier Message_Details in place.
            try
            {
                // Fields 3 to 5 are required, and fields 6 to 9 are optional and taken in order.
                // For example, a message with 7 fields sets the MAC address but leaves modem
                // version, SIM number and hardware type at their defaults.
                if (Message_Fields.Length >= 6)
                {
                    Devie_Version_Message _Devie_Version_Message = new Devie_Version_Message();
                    _Devie_Version_Message.Software_Version = Message_Fields[3];
                    _Devie_Version_Message.Hardware_Version = Message_Fields[4];
                    // Convert.ToUInt32 throws on negative or non-numeric text and on values above
                    // 4294967295, and any of these aborts the whole version parse.
                    _Devie_Version_Message.Active_Modules_And_Applications_BitMask = Convert.ToUInt32(Message_Fields[5]);
                    if (Message_Fields.Length >= 7)
                        _Devie_Version_Message.Device_MAC_Address = Message_Fields[6];
                    if (Message_Fields.Length >= 8)
                        _Devie_Version_Message.Modem_Version = Message_Fields[7];
                    if (Message_Fields.Length >= 9)
                        _Devie_Version_Message.SIM_Card_Number = Message_Fields[8];
                    // Convert.ToByte limits the hardware type to 0 to 255. Text such as "300"
                    // throws OverflowException and discards the fields already read as well.
                    if (Message_Fields.Length >= 10)
                        _Devie_Version_Message.Device_Hardware_Type = Convert.ToByte(Message_Fields[9]);
                    Message.Message_Details = _Devie_Version_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse to the recvied message from Starlink server as the ACK Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        /// <param name="Message_Refernce_Number_Finish_To_Process">A refernce to the StarLink Message Refernce Number of Message that Sent to the Device and need to be close after this Functions </param>
        private static void Try_To_Parse_ACK_Message_Recieved(string[] Message_Fields, ref Server_Message Message, ref UInt32 Message_Refernce_Number_Finish_To_Process)
        {
            try
            {
                // With exactly four fields, ACK_Result and Save_Parameter_ID stay at their
                // defaults. With fewer than four, no details are produced at all.
                if (Message_Fields.Length >= 4)
                {
                    Device_ACK_Message _Device_ACK_Message = new Device_ACK_Message();
                    // Field 3 is the reference number of the message being acknowledged, and field
                    // 4 is the result code. The result code and the saved parameter ID in field 5
                    // are only present for some acknowledgements.
                    _Device_ACK_Message.Original_Message_Refernce_Number = Convert.ToUInt32(Message_Fields[3]);
                    if (Message_Fields.Length >= 5)
                        _Device_ACK_Message.ACK_Result = Convert.ToByte(Message_Fields[4]);
                    if (Message_Fields.Length >= 6)
                        _Device_ACK_Message.Save_Parameter_ID = Convert.ToUInt16(Message_Fields[5]);
                    Message.Message_Details = _Device_ACK_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse to the recvied message from Starlink server as the Parameters request Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        /// <param name="Message_Refernce_Number_Finish_To_Process">A refernce to the StarLink Message Refernce Number of Message that Sent to the Device and need to be close after this Functions </param>
        private static void Try_To_Parse_Parameters_Request_Message_Recieved(string[] Message_Fields, ref Server_Message Message, ref UInt32 Message_Refernce_Number_Finish_To_Process)
        {
            try
            {
                // Field 3 must parse as a UInt16 (0 to 65535). Field 4 is stored as raw text
                // without any conversion and stays unset when the message has only four fields.
                if (Message_Fields.Length >= 4)
                {
                    Parameter_Request_Message _Parameter_Request_Message = new Parameter_Request_Message();
                    _Parameter_Request_Message.Parameter_ID = Convert.ToUInt16(Message_Fields[3]);
                    if (Message_Fields.Length >= 5)
                        _Parameter_Request_Message.Parameter_Value = Message_Fields[4];
                    Message.Message_Details = _Parameter_Request_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse to the recvied message from Starlink server as the Debug Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Debug_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 3 to 14 are all mandatory, hence the guard of 15. A single unparsable
                // field throws, and then no debug details are stored.
                if (Message_Fields.Length >= 15)
                {
                    Modem_Debug_Message _Modem_Debug_Message = new Modem_Debug_Message();
                    _Modem_Debug_Message.Device_Operations_BitMask = Convert.ToUInt32(Message_Fields[3]);
                    _Modem_Debug_Message.Modem_Last_Session_Signal_Strangth = Convert.ToByte(Message_Fields[4]);
                    // This is the only signed conversion in the debug message, so a reading such
                    // as "-85" is accepted here. A negative value in any other field of this
                    // message throws.
                    _Modem_Debug_Message.Modem_Last_Session_Antena_RSSI = Convert.ToInt16(Message_Fields[5]);
                    _Modem_Debug_Message.Modem_Last_Session_Total_Time = Convert.ToUInt32(Message_Fields[6]);
                    _Modem_Debug_Message.Modem_Last_Session_Total_Messages_Sent = Convert.ToUInt16(Message_Fields[7]);
                    _Modem_Debug_Message.Total_Seconds_To_Find_Device_Location = Convert.ToUInt16(Message_Fields[8]);
                    _Modem_Debug_Message.External_GPS_AGCp = Convert.ToUInt32(Message_Fields[9]);
                    _Modem_Debug_Message.External_GPS_SatCount = Convert.ToByte(Message_Fields[10]);
                    _Modem_Debug_Message.External_GPS_Visible_Satellites = Convert.ToByte(Message_Fields[11]);
                    _Modem_Debug_Message.Total_Battery_Left_In_Percentage = Convert.ToUInt32(Message_Fields[12]);
                    _Modem_Debug_Message.Total_Seconds_To_Find_GPS_Clock = Convert.ToUInt16(Message_Fields[13]);
                    _Modem_Debug_Message.Total_Seconds_To_Attach_To_Network = Convert.ToUInt16(Message_Fields[14]);
                    Message.Message_Details = _Modem_Debug_Message;
                }
            }
            catch {}
        }

        /// <summary>
        /// Try to Parse to the recvied message from Starlink server as the Device Statistics Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Device_Statistics_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 3 to 12 are required, hence 13. The first three counters accept UInt32
                // values and the rest UInt16, so a count above 65535 in fields 6 to 12 throws
                // OverflowException and drops the whole statistics object.
                if (Message_Fields.Length >= 13)
                {
                    Device_Statistics_Message _Device_Statistics_Message = new Device_Statistics_Message();
                    _Device_Statistics_Message.Total_Seconds_Device_Is_Active = Convert.ToUInt32(Message_Fields[3]);
                    _Device_Statistics_Message.Total_Seconds_Modem_Is_Active = Convert.ToUInt32(Message_Fields[4]);
                    _Device_Statistics_Message.Total_Seconds_External_GPS_Is_Active = Convert.ToUInt32(Message_Fields[5]);
                    _Device_Statistics_Message.Total_Seconds_Enet_Is_Active = Convert.ToUInt16(Message_Fields[6]);
                    _Device_Statistics_Message.Total_Seconds_Button_Is_Active = Convert.ToUInt16(Message_Fields[7]);
                    _Device_Statistics_Message.Total_Seconds_LEDs_Is_Active = Convert.ToUInt16(Message_Fields[8]);
                    _Device_Statistics_Message.Total_Succsessfully_Server_Connection = Convert.ToUInt16(Message_Fields[9]);
                    _Device_Statistics_Message.Total_Error_Server_Connection = Convert.ToUInt16(Message_Fields[10]);
                    _Device_Statistics_Message.Total_Succsessfully_Find_GPS_Location = Convert.ToUInt16(Message_Fields[11]);
                    _Device_Statistics_Message.Total_Errors_Find_GPS_Location = Convert.ToUInt16(Message_Fields[12]);
                    Message.Message_Details = _Device_Statistics_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the Modem FOTA Status Message Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Modem_FOTA_Status_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Only field 3 is read, and its status byte is stored unchanged. Text outside 0 to
                // 255 leaves the details unset.
                if (Message_Fields.Length >= 4)
                {
                    Modem_FOTA_Status_Message _Modem_FOTA_Status_Message = new Modem_FOTA_Status_Message();
                    _Modem_FOTA_Status_Message.FOTA_Status = Convert.ToByte(Message_Fields[3]);
                    Message.Message_Details = _Modem_FOTA_Status_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the Device Parking Event Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Parking_Event_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 3 to 6 are required. Latitude, longitude and start time use the tolerant
                // helpers, which yield null for empty, malformed or out-of-range text instead of
                // throwing. Field 6 uses Convert.ToByte, so the parse aborts when it is not a
                // number from 0 to 255.
                if (Message_Fields.Length >= 7)
                {
                    Parking_Event_Message _Parking_Event_Message = new Parking_Event_Message();
                    _Parking_Event_Message.Parking_Latitude = Try_To_Parse_Lat_Or_Long_Field_Value(Message_Fields[3], true);
                    _Parking_Event_Message.Parking_Longitude = Try_To_Parse_Lat_Or_Long_Field_Value(Message_Fields[4], false);
                    _Parking_Event_Message.Parking_Start_Date_And_Time = Try_To_Parse_GPS_Time_Stamp_Value(Message_Fields[5]);
                    _Parking_Event_Message.Is_Delayed_Parking = Convert.ToByte(Message_Fields[6]);
                    Message.Message_Details = _Parking_Event_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the Internal Safety Binary Blackbox Data (With GPS)/ Accident  Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Safety_Binary_Accident_Data_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 3 to 7 are required: three header numbers, followed by two hex strings
                // holding the GPS block and the sensor samples.
                if (Message_Fields.Length >= 8)
                {
                    Internal_Safety_BlackBox_Data_Packet internal_Safety_Binary_BlackBox_Data_Packet = new Internal_Safety_BlackBox_Data_Packet();
                    // This flag is set to 1 only here. The text-sample blackbox parser further
                    // down leaves it at its default.
                    internal_Safety_Binary_BlackBox_Data_Packet.Is_Binary_BlackBox_Packet_Data_With_GPS = 1;
                    internal_Safety_Binary_BlackBox_Data_Packet.Packet_Number = Convert.ToUInt16(Message_Fields[3]);
                    // Packet_Total_Samples from field 4 drives the sample loop below, not the
                    // length of the hex data in field 7.
                    internal_Safety_Binary_BlackBox_Data_Packet.Packet_Total_Samples = Convert.ToUInt16(Message_Fields[4]);
                    internal_Safety_Binary_BlackBox_Data_Packet.Is_Last_Packet = Convert.ToByte(Message_Fields[5]);

                    // Both hex strings are decoded with Get_Binary_Data_List. An odd-length string
                    // yields an empty list and invalid hex yields null. In either case every read
                    // below returns 0, so the packet is still stored, filled with zeros.
                    List<byte> GPS_Data_List = Get_Binary_Data_List(Message_Fields[6], 0);
                    List<byte> Accelerometer_Data_List = Get_Binary_Data_List(Message_Fields[7], 0);

                    // The GPS block is 18 bytes, read big-endian in this order: latitude 4,
                    // longitude 4, heading 2, speed 1, year 2, then month, day, hour, minute and
                    // seconds at 1 byte each. Latitude and longitude are kept as raw signed
                    // integers and are not divided as Get_Lat_Long_From_List does.
                    int GPS_Data_Bytes_Position = 0;
                    // The cast to int reinterprets the four bytes as signed in the default
                    // unchecked context. For example, FF FF FF FE becomes -2.
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Lat = (int)Get_Val_From_List(ref GPS_Data_Bytes_Position, 4, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Long = (int)Get_Val_From_List(ref GPS_Data_Bytes_Position, 4, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Heading = (UInt16)Get_Val_From_List(ref GPS_Data_Bytes_Position, 2, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Speed = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);
                    // This date is binary, not the 12-digit text stamp. The year is a full 2-byte
                    // value with no offset added, so 07 E7 gives 2023.
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Year = (UInt16)Get_Val_From_List(ref GPS_Data_Bytes_Position, 2, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Month = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Day = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Hour = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Minute = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);
                    internal_Safety_Binary_BlackBox_Data_Packet.GPS_Date_And_Time.Seconds = (byte)Get_Val_From_List(ref GPS_Data_Bytes_Position, 1, GPS_Data_List);

                    // Each sample takes 12 bytes (six 2-byte values), so Packet_Total_Samples = 3
                    // needs 36 bytes, or 72 hex characters, in field 7. If the data runs short,
                    // the position stops advancing and the remaining samples are still added with
                    // zero values.
                    int Accelerometer_Data_Bytes_Position = 0;
                    for(int Sample_Index = 0;Sample_Index < internal_Safety_Binary_BlackBox_Data_Packet.Packet_Total_Samples;Sample_Index++)
                    {
                        Accelerometer_And_Gyro_Sample_Object accelerometer_And_Gyro_Sample_Object = new Accelerometer_And_Gyro_Sample_Object();
                        // The (short) cast turns the unsigned 16-bit read into a signed value.
                        // Bytes FF 9C read as 65436, which becomes -100.
                        accelerometer_And_Gyro_Sample_Object.Acc_X_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);
                        accelerometer_And_Gyro_Sample_Object.Acc_Y_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);
                        accelerometer_And_Gyro_Sample_Object.Acc_Z_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);

                        accelerometer_And_Gyro_Sample_Object.Gyro_X_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);
                        accelerometer_And_Gyro_Sample_Object.Gyro_Y_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);
                        accelerometer_And_Gyro_Sample_Object.Gyro_Z_Val = (short)Get_Val_From_List(ref Accelerometer_Data_Bytes_Position, 2, Accelerometer_Data_List);

                        internal_Safety_Binary_BlackBox_Data_Packet.Packet_Samples_List.Add(accelerometer_And_Gyro_Sample_Object);
                    }

                    // Assigned only after both blocks are read. An exception anywhere above, such
                    // as a null field passed to Get_Binary_Data_List, leaves Message_Details
                    // unchanged.
                    Message.Message_Details = internal_Safety_Binary_BlackBox_Data_Packet;
                }
            }
            catch { }
        }


        /// <summary>
        /// Try to Parse the Device Trip Event Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Trip_Event_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 3 to 5 are required: trip time in seconds, then start and end stamps in
                // the 12-digit form read by Try_To_Parse_GPS_Time_Stamp_Value. A malformed stamp
                // becomes null rather than aborting the parse; only a bad trip time throws.
                if (Message_Fields.Length >= 6)
                {
                    Trip_Event_Message _Trip_Event_Message = new Trip_Event_Message();
                    _Trip_Event_Message.Total_Trip_Time_In_Seconds = Convert.ToUInt32(Message_Fields[3]);
                    _Trip_Event_Message.Trip_Start_Date_And_Time = Try_To_Parse_GPS_Time_Stamp_Value(Message_Fields[4]);
                    _Trip_Event_Message.Trip_End_Date_And_Time = Try_To_Parse_GPS_Time_Stamp_Value(Message_Fields[5]);
                    Message.Message_Details = _Trip_Event_Message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the Event Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static void Try_To_Parse_Event_Message_Recieved(string[] Message_Fields, ref Server_Message Message)
        {
            try
            {
                // Fields 4 to 19 form a fixed block that is copied into properties of Message
                // itself before any EID-specific handling. These values stay set even when the
                // EID-specific part below throws and produces no details.
                if (Message_Fields.Length >= 20)
                {
                    // EDT and PDT become GPS timestamp objects, or null when the text is not a
                    // valid stamp from 2019 onward.
                    Message.EDT = Try_To_Parse_GPS_Time_Stamp_Value(Message_Fields[4]);
                    Message.EID = Try_To_Parse_Byte_Field_Value(Message_Fields[5]);
                    Message.PDT = Try_To_Parse_GPS_Time_Stamp_Value(Message_Fields[6]);
                    // These helpers return boxed values or null, never throwing. An empty or
                    // out-of-range field therefore simply leaves its property null while the rest
                    // of the block is still filled.
                    Message.IGN = Try_To_Parse_Byte_Field_Value(Message_Fields[7]);
                    Message.IGNL = Try_To_Parse_Byte_Field_Value(Message_Fields[8]);
                    Message.SPD = Try_To_Parse_Byte_Field_Value(Message_Fields[9]);
                    // LAT and LONG are boxed decimals, or null when outside -90 to 90 and -180 to
                    // 180 respectively.
                    Message.LAT = Try_To_Parse_Lat_Or_Long_Field_Value(Message_Fields[10], true);
                    Message.LONG = Try_To_Parse_Lat_Or_Long_Field_Value(Message_Fields[11], false);
                    Message.HEAD = Try_To_Parse_UInt16_Field_Value(Message_Fields[12]);
                    Message.SATN = Try_To_Parse_Byte_Field_Value(Message_Fields[13]);
                    // CSS is the only property in this block parsed as a signed Int32, so a
                    // negative reading survives. CID is parsed as UInt32, and LAC and HEAD as
                    // UInt16.
                    Message.CSS = Try_To_Parse_Signed_Field_Value(Message_Fields[14]);
                    Message.NC = Try_To_Parse_UInt32_Field_Value(Message_Fields[15]);
                    Message.LAC = Try_To_Parse_UInt16_Field_Value(Message_Fields[16]);
                    Message.CID = Try_To_Parse_UInt32_Field_Value(Message_Fields[17]);
                    Message.VBAT = Try_To_Parse_Decimal_Field_Value(Message_Fields[18]);
                    Message.PBAT = Try_To_Parse_Decimal_Field_Value(Message_Fields[19]);

                    // EID is null when field 5 was empty or not a byte, and then no EID-specific
                    // details are built. Otherwise the else-if chain is tested top to bottom and
                    // the first matching condition wins. A branch whose length guard fails falls
                    // through to later conditions; if none matches, Message_Details keeps what it
                    // held.
                    if (Message.EID != null)
                    {
                        // For EID 33 with fields 20 to 22 present, the byte pair in fields 20 and
                        // 21 selects the parser. The pair 7 and 0 routes the whole field array to
                        // the internal safety parser; any other pair passes field 22 to the
                        // external device parser as hex. Non-numeric text in field 20 or 21 throws
                        // into the outer catch.
                        if ((byte)Message.EID == 33 && Message_Fields.Length >= 23)
                        {
                            Byte Device_ID = Convert.ToByte(Message_Fields[20]);
                            Byte Data_Format = Convert.ToByte(Message_Fields[21]);
                            string Data = Convert.ToString(Message_Fields[22]);
                            // Either sub-parser may return null. In that case Message_Details is
                            // overwritten with null.
                            if (Device_ID == 7 && Data_Format == 0)
                                Message.Message_Details = Try_To_Parse_Internal_Safety_Device_Event_Message(Message_Fields, Message);
                            else
                                Message.Message_Details = Try_To_Parse_External_Device_Event_Message(Device_ID, Data_Format, Data);
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.LEECH_CONNECTED_EVENT && Message_Fields.Length >= 22)
                        {
                            // Connected and disconnected events share one layout. Fields 20 and 21
                            // are copied as text without conversion, so any content is accepted.
                            Devie_Added_Message _Devie_Added_Message = new Devie_Added_Message();
                            _Devie_Added_Message.Device_ID = Message_Fields[20];
                            _Devie_Added_Message.Device_Version = Message_Fields[21];
                            Message.Message_Details = _Devie_Added_Message;
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.LEECH_DISCONNECTED_EVENT && Message_Fields.Length >= 22)
                        {
                            Devie_Removed_Message _Devie_Removed_Message = new Devie_Removed_Message();
                            _Devie_Removed_Message.Device_ID = Message_Fields[20];
                            _Devie_Removed_Message.Device_Version = Message_Fields[21];
                            Message.Message_Details = _Devie_Removed_Message;
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.START_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE && Message_Fields.Length >= 21)
                        {
                            // Field 20 is converted to a byte and passed to the constructor, and
                            // the two branches after this one follow the same pattern. A value
                            // over 255 or non-numeric text throws and leaves the details unset.
                            Message.Message_Details = new Start_Auto_Tracking_Event_Message(Convert.ToByte(Message_Fields[20]));
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.STOP_AUTOMATIC_TRACKING_EVENT_REPORT_MESSAGE && Message_Fields.Length >= 21)
                        {
                            Message.Message_Details = new Stop_Auto_Tracking_Event_Message(Convert.ToByte(Message_Fields[20]));
                        }
                        else if((byte)Message.EID == (byte)Messages_Types_Enum.DEVICE_INPUT_CHANGED_STATE_EVENT && Message_Fields.Length >= 21)
                        {
                            Message.Message_Details = new Device_Input_Change_State_Event(Convert.ToByte(Message_Fields[20]));
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.MOVEMENT_DETECTED_EVENT)
                        {
                            // Movement and warehouse events read no extra fields. The constructor
                            // argument is 1 for the detected or enter event and 0 for the end or
                            // exit event, as the paired branches show.
                            Message.Message_Details = new Start_Stop_Movements_Event_Message(1);
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.END_OF_MOVEMENT_DETECTED_EVENT)
                        {
                            Message.Message_Details = new Start_Stop_Movements_Event_Message(0);
                        }
                        else if((byte)Message.EID == (byte)Messages_Types_Enum.ENTER_TO_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE)
                        {
                            Message.Message_Details = new Enter_Or_Exit_From_Warehouse_Mode_Event_Message(1);
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.EXIT_FROM_WAREHOUSE_MODE_EVENT_REPORT_MESSAGE)
                        {
                            Message.Message_Details = new Enter_Or_Exit_From_Warehouse_Mode_Event_Message(0);
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.LEECH_START_TRIP_EVENT)
                        {
                            // A trip start carries no extra fields, so this branch has no length
                            // guard.
                            Message.Message_Details = new Leech_Start_Trip_Event_Message();
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.LEECH_END_TRIP_EVENT && Message_Fields.Length >= 22)
                        {
                            // Field 20 is the total distance as UInt32 and field 21 the maximal
                            // speed as a byte. A speed above 255 throws and drops the end-trip
                            // details.
                            Leech_End_Trip_Event_Message _Leech_End_Trip_Event_Message = new Leech_End_Trip_Event_Message();
                            _Leech_End_Trip_Event_Message.Trip_Total_Distance = Convert.ToUInt32(Message_Fields[20]);
                            _Leech_End_Trip_Event_Message.Trip_Maximal_Speed = Convert.ToByte(Message_Fields[21]);
                            Message.Message_Details = _Leech_End_Trip_Event_Message;
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.FINISH_ACCELEROMETER_CALIBRATION_EVENT && Message_Fields.Length >= 23)
                        {
                            // The three byte values in fields 20 to 22 are passed to the
                            // constructor in field order. Any one outside 0 to 255 throws and
                            // leaves no details.
                            Message.Message_Details = new Finish_Accelerometer_Calibration_Event_Report_Message(
                                Convert.ToByte(Message_Fields[20]), Convert.ToByte(Message_Fields[21]), Convert.ToByte(Message_Fields[22]));
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.SMS_RECIEVED_EVENT && Message_Fields.Length >= 21)
                        {
                            // Only field 20 is kept as the SMS text. Fields after it are not
                            // appended, unlike in the error report branch below.
                            Message.Message_Details = new SMS_Event_Report_Message(Message_Fields[20]);
                        }
                        else if ((((byte)Message.EID == (byte)Messages_Types_Enum.TCOIN_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE) ||
                                  ((byte)Message.EID == (byte)Messages_Types_Enum.TCOIN_DISCONNECTED_FROM_DEVICE_EVENT_REPORT_MESSAGE)) && Message_Fields.Length >= 24)
                        {
                            // The connect and disconnect EIDs build the same object, with the EID
                            // passed to the constructor so the two cases stay apart. Fields 20 to
                            // 23 are stored as raw text.
                            TCOIN_Event_Message _TCOIN_Event_Message = new TCOIN_Event_Message((byte)Message.EID);
                            _TCOIN_Event_Message.TCOIN_Mac_Address = Message_Fields[20];
                            _TCOIN_Event_Message.TCOIN_Battery_Voltage = Message_Fields[21];
                            _TCOIN_Event_Message.TCOIN_Temperature = Message_Fields[22];
                            _TCOIN_Event_Message.TCOIN_RSSI = Message_Fields[23];
                            Message.Message_Details = _TCOIN_Event_Message;
                        }
                        else if ((((byte)Message.EID == (byte)Messages_Types_Enum.ZALTAZO_SLAVE_SHADOW_CONNECTED_TO_DEVICE_EVENT_REPORT_MESSAGE) ||
                                  ((byte)Message.EID == (byte)Messages_Types_Enum.ZALTAZO_SLAVE_SHADOW_DISCONNECTED_FROM_DEVICE_EVENT_REPORT_MESSAGE)) && Message_Fields.Length >= 22)
                        {
                            // Same pattern as the TCOIN branch but with two text fields: the MAC
                            // address in field 20 and RSSI in field 21.
                            Zaltazo_Slave_Shadow_Message _Zaltazo_Slave_Shadow_Message = new Zaltazo_Slave_Shadow_Message((byte)Message.EID);
                            _Zaltazo_Slave_Shadow_Message.Mac_Address = Message_Fields[20];
                            _Zaltazo_Slave_Shadow_Message.RSSI = Message_Fields[21];
                            Message.Message_Details = _Zaltazo_Slave_Shadow_Message;
                        }
                        else if ((byte)Message.EID == 2 && Message_Fields.Length >= 22)
                        {
                            // EID 2 requires the level and type bytes in fields 20 and 21. Any
                            // fields beyond them are rejoined into Error_Data.
                            Error_Report_Message _Error_Report_Message = new Error_Report_Message();
                            _Error_Report_Message.Error_Level = Convert.ToByte(Message_Fields[20]);
                            _Error_Report_Message.Error_Type = Convert.ToByte(Message_Fields[21]);
                            if (Message_Fields.Length >= 23)
                            {
                                // Each remaining field is appended followed by a comma, so fields
                                // "E1" and "7" give "E1,7," with a trailing comma. With exactly 22
                                // fields, Error_Data is not assigned at all.
                                _Error_Report_Message.Error_Data = "";
                                for (int Message_Index = 22; Message_Index < Message_Fields.Length; Message_Index++)
                                    _Error_Report_Message.Error_Data = _Error_Report_Message.Error_Data + Message_Fields[Message_Index] + ",";
                            }
                            Message.Message_Details = _Error_Report_Message;
                        }
                        else if ((byte)Message.EID == (byte)Messages_Types_Enum.FAST_TRACK_START_EVENT ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.FAST_TRACK_END_EVENT ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.SMART_TRACK_START_EVENT ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.SMART_TRACK_END_EVENT ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.EDRX_IS_ACTIVE_EVENT_REPORT_MESSAGE ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.EDRX_IS_NOT_ACTIVE_EVENT_REPORT_MESSAGE ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.EDRX_IS_IS_FINISHED_EVENT_REPORT_MESSAGE ||
                                 (byte)Message.EID == (byte)Messages_Types_Enum.EDRX_IS_ABOUT_TO_FINISH_EVENT_REPORT_MESSAGE)
                        {
                            // These eight EIDs carry no payload of their own. Each is stored as a
                            // Simple_Event_Report_Message holding only the EID.
                            Message.Message_Details = new Simple_Event_Report_Message((byte)Message.EID);
                        }
                        else if ((byte)Message.EID == 1)
                        {
                            // EID 1 gets a Device_Location_Report_Message built with no arguments.
                            // No fields beyond the fixed block are read for it.
                            Message.Message_Details = new Device_Location_Report_Message();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Try to Parse the Inernal Safety Device Event Message
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static Object Try_To_Parse_Internal_Safety_Device_Event_Message(string[] Message_Fields, Server_Message Message)
        {
            // Within this class, this method is called only for EID 33 with the pair 7 and 0.
            // Field 23 holds the safety event type, so 24 fields are needed, one more than the
            // caller checked. A shorter message or an unmatched type returns null.
            try
            {
                if(Message_Fields.Length >= 24)
                {
                    Byte Safety_Event_Type = Convert.ToByte(Message_Fields[23]);
                    if((Internal_Safety_Devices_Event_Types_Enum)Safety_Event_Type == Internal_Safety_Devices_Event_Types_Enum.BLACKBOX_DATA)
                        return Try_To_Parse_Internal_Safety_BlackBox_Data_Report_Message(Message_Fields, Message);
                    else if ((Internal_Safety_Devices_Event_Types_Enum)Safety_Event_Type == Internal_Safety_Devices_Event_Types_Enum.MANEUVER)
                        return Try_To_Parse_Internal_Safety_Maneuver_Report_Message(Message_Fields, Message);
                    else if ((Internal_Safety_Devices_Event_Types_Enum)Safety_Event_Type == Internal_Safety_Devices_Event_Types_Enum.ACCIDENT)
                        return Try_To_Parse_Internal_Safety_Accident_Report_Message(Message_Fields, Message);
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the Inernal Safety Event Message - Blackbox Report
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static Object Try_To_Parse_Internal_Safety_BlackBox_Data_Report_Message(string[] Message_Fields, Server_Message Message)
        {
            try
            {
                // Fields 24 to 26 are the packet number, total samples and last-packet flag. Every
                // field from 27 to the end is one sample, so at least one sample field is
                // required. Samples that fail to parse are skipped, so the list can hold fewer
                // items than Packet_Total_Samples.
                if (Message_Fields.Length >= 28)
                {
                    Internal_Safety_BlackBox_Data_Packet internal_Safety_BlackBox_Data_Packet = new Internal_Safety_BlackBox_Data_Packet();
                    internal_Safety_BlackBox_Data_Packet.Packet_Number = Convert.ToUInt16(Message_Fields[24]);
                    internal_Safety_BlackBox_Data_Packet.Packet_Total_Samples = Convert.ToUInt16(Message_Fields[25]);
                    internal_Safety_BlackBox_Data_Packet.Is_Last_Packet = Convert.ToByte(Message_Fields[26]);
                    for (int Input_Data_Samples_Index = 27; Input_Data_Samples_Index < Message_Fields.Length; Input_Data_Samples_Index++ )
                    {
                        // Each sample field has the form "ax;ay;az;gx;gy;gz". For example,
                        // "12;-3;1000;5;0;-7" gives accelerometer 12, -3, 1000 and gyro 5, 0, -7.
                        Accelerometer_And_Gyro_Sample_Object Sample = Try_To_Parse_Accelerometer_Data_Sample(Message_Fields[Input_Data_Samples_Index]);
                        if(Sample != null)
                            internal_Safety_BlackBox_Data_Packet.Packet_Samples_List.Add(Sample);
                    }
                    // Returned even when no sample parsed, in which case the packet carries no
                    // samples.
                    return internal_Safety_BlackBox_Data_Packet;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the Inernal Safety Event Message - Maneuver Report
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static Object Try_To_Parse_Internal_Safety_Maneuver_Report_Message(string[] Message_Fields, Server_Message Message)
        {
           try
            {
                // Fields 24 to 29 are required. Type and level are bytes, the time is a UInt16,
                // and the three peaks are signed Int16 values, so "-512" is a valid peak.
                if (Message_Fields.Length >= 30)
                {
                    Internal_Safety_Maneuver_Event internal_Safety_Maneuver_Event = new Internal_Safety_Maneuver_Event();
                    internal_Safety_Maneuver_Event.Maneuver_Type = Convert.ToByte(Message_Fields[24]);
                    internal_Safety_Maneuver_Event.Maneuver_Level = Convert.ToByte(Message_Fields[25]);
                    internal_Safety_Maneuver_Event.Maneuver_Time = Convert.ToUInt16(Message_Fields[26]);
                    internal_Safety_Maneuver_Event.Maneuver_X_Peak = Convert.ToInt16(Message_Fields[27]);
                    internal_Safety_Maneuver_Event.Maneuver_Y_Peak = Convert.ToInt16(Message_Fields[28]);
                    internal_Safety_Maneuver_Event.Maneuver_Z_Peak = Convert.ToInt16(Message_Fields[29]);
                    return internal_Safety_Maneuver_Event;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the Inernal Safety Event Message - Accident Report
        /// </summary>
        /// <param name="Message_Fields">A List of all the Fields in the Message Recived from StarLink</param>
        /// <param name="Message">A Refernce to the StarLink Server Message Object that represent this Recieved Message</param>
        private static Object Try_To_Parse_Internal_Safety_Accident_Report_Message(string[] Message_Fields, Server_Message Message)
        {
            try
            {
                // Only the three signed peaks in fields 24 to 26 are read. Each must fit Int16
                // (-32768 to 32767), or the method returns null.
                if (Message_Fields.Length >= 27)
                {
                    Internal_Safety_Accident_Event internal_Safety_Accident_Event = new Internal_Safety_Accident_Event();
                    internal_Safety_Accident_Event.Accident_Peak_On_X = Convert.ToInt16(Message_Fields[24]);
                    internal_Safety_Accident_Event.Accident_Peak_On_Y = Convert.ToInt16(Message_Fields[25]);
                    internal_Safety_Accident_Event.Accident_Peak_On_Z = Convert.ToInt16(Message_Fields[26]);
                    return internal_Safety_Accident_Event;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the External Device Event Message
        /// </summary>
        /// <param name="Device_ID">The ID of the Device that send the Event</param>
        /// <param name="Data_Format">The Format of the Data that send with the Event</param>
        /// <param name="Message_Data">the Messgae Data</param>
        private static Object Try_To_Parse_External_Device_Event_Message(Byte Device_ID, Byte Data_Format, string Message_Data)
        {
            try
            {
                // Message_Data is hex text decoded into bytes. At least two bytes are needed for
                // the event type and sub type; a null list (invalid hex) or an empty list (odd
                // length) returns null.
                List<Byte> Device_Data_Message_Binary_List = Get_Binary_Data_List(Message_Data, Data_Format);
                int Message_Data_Index = 0;
                Byte Event_Type = 0;
                Byte Event_Sub_Type = 0;
                if (Device_Data_Message_Binary_List != null && Device_Data_Message_Binary_List.Count >= 2)
                {
                    // After these two reads Message_Data_Index is 2, and the chosen sub-parser
                    // continues from there using the same counter.
                    Event_Type = (byte)Get_Val_From_List(ref Message_Data_Index, 1, Device_Data_Message_Binary_List);
                    Event_Sub_Type = (byte)Get_Val_From_List(ref Message_Data_Index, 1, Device_Data_Message_Binary_List);
                    // Only SAFETY, IGNITION, TRIP and GPS_DEBUG have parsers. Any other value,
                    // including BATTERY and MODEM_SESSION_DEBUG_DETAILS, falls out of the switch
                    // and returns null.
                    switch ((Event_Types_Enum)Event_Type)
                    {
                        case (Event_Types_Enum.SAFETY): { return Try_To_Parse_Safety_Event(ref Message_Data_Index, Device_Data_Message_Binary_List, Event_Sub_Type); }
                        case (Event_Types_Enum.IGNITION): { return Try_To_Parse_Ignition_Event(ref Message_Data_Index, Device_Data_Message_Binary_List, Event_Sub_Type); }
                        case (Event_Types_Enum.TRIP): { return Try_To_Parse_Trip_Event(ref Message_Data_Index, Device_Data_Message_Binary_List, Event_Sub_Type); }
                        case (Event_Types_Enum.GPS_DEBUG): { return Try_To_Parse_GPS_Debug_Event(ref Message_Data_Index, Device_Data_Message_Binary_List, Event_Sub_Type); }
                    }
                }
            }
            catch{ }
            return null;
        }

        /// <summary>
        /// Try to Parse the Safety Event
        /// </summary>
        /// <param name="Data_Pos">The Data Position Start Refernce</param>
        /// <param name="Data_List">The Device List</param>
        /// <param name="Sub_Event_Type">The Sub Event Type</param>
        private static Object Try_To_Parse_Safety_Event(ref int Data_Pos,List<Byte> Data_List, Byte Sub_Event_Type)
        {
            try
            {
                // Only the Accident_Report sub type is handled; other sub types return null. The
                // 8-byte body is three signed 16-bit peaks followed by one byte each for accident
                // type and report type, read from Data_Pos onward.
                if(Sub_Event_Type == (byte)SAFETY_Events_Types_Enum.Accident_Report)
                {
                    if (Data_List.Count >= 8)
                    {
                        Safety_Accident_Event accident = new Safety_Accident_Event();
                        // (Int16) reinterprets the unsigned read, so bytes 80 00 read as 32768
                        // become -32768.
                        accident.Accident_Peak_On_X = (Int16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                        accident.Accident_Peak_On_Y = (Int16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                        accident.Accident_Peak_On_Z = (Int16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                        // The two trailing bytes are cast straight to the accident enums, so a
                        // byte with no named member is kept as its number.
                        accident.Accident_Type = (SAFETY_Accidents_Types_Enum)(int)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                        accident.Accident_Report_Type = (SAFETY_Accidents_Reports_Types_Enum)(int)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                        return accident;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the Ignition Event
        /// </summary>
        /// <param name="Data_Pos">The Data Position Start Refernce</param>
        /// <param name="Data_List">The Device List</param>
        /// <param name="Sub_Event_Type">The Sub Event Type</param>
        private static Object Try_To_Parse_Ignition_Event(ref int Data_Pos, List<Byte> Data_List, Byte Sub_Event_Type)
        {
            try
            {
                // Only the two ignition sub types yield an object, and the sub type itself becomes
                // Ignition_New_State. No payload bytes are read, so Data_Pos is left unchanged.
                if (Sub_Event_Type == (byte)IGNITION_Events_Types_Enum.Ignition_Became_Off || Sub_Event_Type == (byte)IGNITION_Events_Types_Enum.Ignition_Became_On)
                {
                    Ignition_Event ignition_event = new Ignition_Event();
                    ignition_event.Ignition_New_State = (IGNITION_Events_Types_Enum)Sub_Event_Type;
                    return ignition_event;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the Trip Event
        /// </summary>
        /// <param name="Data_Pos">The Data Position Start Refernce</param>
        /// <param name="Data_List">The Device List</param>
        /// <param name="Sub_Event_Type">The Sub Event Type</param>
        private static Object Try_To_Parse_Trip_Event(ref int Data_Pos, List<Byte> Data_List, Byte Sub_Event_Type)
        {
            try
            {
                // The body is 35 bytes. It holds 4 for distance and 1 for maximum speed, then two
                // 15-byte blocks for trip start and end. Each block is a 2-byte year, five 1-byte
                // date and time parts, a 4-byte latitude and a 4-byte longitude. A read past the
                // end of the list returns 0 instead of throwing.
                if (Data_List.Count >= 35)
                {
                    End_Trip_Details_Event end_Trip_Details = new End_Trip_Details_Event();
                    // Trip_Total_Distance keeps the full unsigned 32-bit value without a cast.
                    end_Trip_Details.Trip_Total_Distance = Get_Val_From_List(ref Data_Pos, 4, Data_List);
                    end_Trip_Details.Trip_Max_Speed = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);

                    end_Trip_Details.Trip_Start_GPS.Year = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Month = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Day = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Hour = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Minute = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Seconds = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    // Coordinates are stored as signed integers divided by 1,000,000 by
                    // Get_Lat_Long_From_List.
                    end_Trip_Details.Trip_Start_GPS.Latitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);
                    end_Trip_Details.Trip_Start_GPS.Longitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);

                    end_Trip_Details.Trip_End_GPS.Year = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    end_Trip_Details.Trip_End_GPS.Month = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_End_GPS.Day = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_End_GPS.Hour = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_End_GPS.Minute = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_End_GPS.Seconds = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    end_Trip_Details.Trip_End_GPS.Latitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);
                    end_Trip_Details.Trip_End_GPS.Longitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);

                    return end_Trip_Details;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Try to Parse the GPS Debug Event
        /// </summary>
        /// <param name="Data_Pos">The Data Position Start Refernce</param>
        /// <param name="Data_List">The Device List</param>
        /// <param name="Sub_Event_Type">The Sub Event Type</param>
        private static Object Try_To_Parse_GPS_Debug_Event(ref int Data_Pos, List<Byte> Data_List, Byte Sub_Event_Type)
        {
            try
            {
                // The check is relative to the current position. The body is 36 bytes: a 2-byte
                // filter bitmask plus two 17-byte GPS blocks. With Data_Pos at 2 after the header,
                // the list needs 38 bytes in total.
                if (Data_List.Count >= Data_Pos + 36)
                {
                    GPS_Debug_Message GPS_Debug_Details = new GPS_Debug_Message();
                    GPS_Debug_Details.Filter_Error_Bitmask = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);

                    GPS_Debug_Details.Orignal_GPS.Year = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Month = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Day = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Hour = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Minute = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Seconds = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    // Heading sits between the seconds byte and the coordinates. This is what
                    // makes these blocks 17 bytes rather than the 15 of the trip blocks.
                    GPS_Debug_Details.Orignal_GPS.Heading = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Latitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);
                    GPS_Debug_Details.Orignal_GPS.Longitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);

                    GPS_Debug_Details.Last_Valid_GPS.Year = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Month = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Day = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Hour = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Minute = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Seconds = (byte)Get_Val_From_List(ref Data_Pos, 1, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Heading = (UInt16)Get_Val_From_List(ref Data_Pos, 2, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Latitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);
                    GPS_Debug_Details.Last_Valid_GPS.Longitude = Get_Lat_Long_From_List(ref Data_Pos, Data_List);
                    return GPS_Debug_Details;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Null or empty text gives null without an exception. Text outside 0 to 255, such as "256"
        /// or "-1", is caught and also gives null. A successful result is a boxed byte, so callers
        /// must unbox it as byte, as the event parser does with EID.
        /// </summary>
        private static Object Try_To_Parse_Byte_Field_Value(string Value)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    return Convert.ToByte(Value);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Same contract as the byte helper for the range 0 to 65535. The result is a boxed UInt16.
        /// </summary>
        private static Object Try_To_Parse_UInt16_Field_Value(string Value)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    return Convert.ToUInt16(Value);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Same contract for the range 0 to 4294967295. The result is a boxed UInt32.
        /// </summary>
        private static Object Try_To_Parse_UInt32_Field_Value(string Value)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    return Convert.ToUInt32(Value);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// The value is boxed as Object. Callers that unbox the result must expect decimal.
        /// </summary>
        private static Object Try_To_Parse_Decimal_Field_Value(string Value)
        {
            // Null, empty or non-numeric text returns null rather than throwing.
            if (Value != null && Value != "")
            {
                try
                {
                    return Convert.ToDecimal(Value);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// This helper parses Int32, so the accepted range is -2147483648 to 2147483647 and the
        /// boxed result is an int.
        /// </summary>
        private static Object Try_To_Parse_Signed_Field_Value(string Value)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    return Convert.ToInt32(Value);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// The coordinate is parsed as decimal and returned boxed only when inside the inclusive
        /// range for its axis: latitude -90 to 90, longitude -180 to 180. For example, "91.5" gives
        /// null as a latitude but 91.5 as a longitude. Convert.ToDecimal reads the text with the
        /// current culture's number format.
        /// </summary>
        private static Object Try_To_Parse_Lat_Or_Long_Field_Value(string Value, bool Is_Lat)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    decimal Cordinate = Convert.ToDecimal(Value);
                    if (Is_Lat)
                    {
                        if (Cordinate >= (-90) && Cordinate <= 90)
                            return Cordinate;
                    }
                    else if (Cordinate >= (-180) && Cordinate <= 180)
                        return Cordinate;

                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// The stamp is twelve digits in pairs, YYMMDDhhmmss, with 2000 added to the year. For
        /// example, "230415093012" becomes 2023-04-15 09:30:12. Text shorter than 12 characters
        /// makes Substring throw and yields null, and characters after the twelfth are ignored.
        /// </summary>
        private static GPS_TimeStamp_Details_Object Try_To_Parse_GPS_Time_Stamp_Value(string Value)
        {
            if (Value != null && Value != "")
            {
                try
                {
                    UInt16 Year = (UInt16)(Convert.ToByte(Value.Substring(0, 2)) + 2000);
                    Byte Month = Convert.ToByte(Value.Substring(2, 2));
                    Byte Day = Convert.ToByte(Value.Substring(4, 2));
                    Byte Hour = Convert.ToByte(Value.Substring(6, 2));
                    Byte Minute = Convert.ToByte(Value.Substring(8, 2));
                    Byte Seconds = Convert.ToByte(Value.Substring(10, 2));
                    // Years below 2019 (a two-digit year under 19) are rejected. Month is checked
                    // against 1 to 12, day against 1 to 31, hour against 0 to 23, and minute and
                    // second against 0 to 59. Any failed check returns null.
                    if (Year >= 2019 && Month >= 1 && Month <= 12 && Day >= 1 && Day <= 31 && Hour >= 0 && Hour <= 23 && Minute >= 0 && Minute <= 59 && Seconds >= 0 && Seconds <= 59)
                    {
                        GPS_TimeStamp_Details_Object Timestamp_Object = new GPS_TimeStamp_Details_Object();
                        Timestamp_Object.Year = Year;
                        Timestamp_Object.Month = Month;
                        Timestamp_Object.Day = Day;
                        Timestamp_Object.Hour = Hour;
                        Timestamp_Object.Minute = Minute;
                        Timestamp_Object.Seconds = Seconds;
                        return Timestamp_Object;
                    }
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Converts hex text two characters at a time, so "0A1F" gives bytes 10 and 31. An
        /// odd-length string skips the loop and returns an empty list, a pair that is not valid hex
        /// returns null, and a null string throws before the loop. Upper- and lower-case hex digits
        /// are both accepted.
        /// </summary>
        private static List<Byte> Get_Binary_Data_List(string Original_Data,byte Data_Format)
        {
            List<Byte> Binary_Data_List = new List<byte>();
            Byte Byte_Value = 0;
            string  Temp_Binary_Value_String = "";
            if (Original_Data.Length % 2 == 0)
            {
                for (int Message_Byte_Index = 0; Message_Byte_Index < Original_Data.Length;)
                {
                    try
                    {
                        // The index advances inside these expressions, two steps per pass, which
                        // is why the for header has no increment. The even-length check keeps the
                        // second read in range.
                        Temp_Binary_Value_String = Temp_Binary_Value_String + Original_Data[Message_Byte_Index++];
                        Temp_Binary_Value_String = Temp_Binary_Value_String + Original_Data[Message_Byte_Index++];
                        Byte_Value = Convert.ToByte(Temp_Binary_Value_String, 16);
                        Binary_Data_List.Add(Byte_Value);
                        Byte_Value = 0;
                        Temp_Binary_Value_String = "";
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            return Binary_Data_List;
        }

        /// <summary>
        /// Maps a raw byte to one of the six listed members. Every other value, including enum
        /// members not listed in the switch, returns UNKNOWN_EVENT_TYPE.
        /// </summary>
        private static Event_Types_Enum Get_Event_Type(Byte Original_Value)
        {
            try
            {
                switch((Event_Types_Enum)Original_Value)
                {
                    case (Event_Types_Enum.SAFETY): { return Event_Types_Enum.SAFETY; }
                    case (Event_Types_Enum.BATTERY): { return Event_Types_Enum.BATTERY; }
                    case (Event_Types_Enum.IGNITION): { return Event_Types_Enum.IGNITION; }
                    case (Event_Types_Enum.TRIP): { return Event_Types_Enum.TRIP; }
                    case (Event_Types_Enum.GPS_DEBUG): { return Event_Types_Enum.GPS_DEBUG; }
                    case (Event_Types_Enum.MODEM_SESSION_DEBUG_DETAILS): { return Event_Types_Enum.MODEM_SESSION_DEBUG_DETAILS; }
                }
            }
            catch { }
            return Event_Types_Enum.UNKNOWN_EVENT_TYPE;
        }

        /// <summary>
        /// Try to Get the Value From the Data Bytes List
        /// </summary>
        /// <param name="Data_Pos">The Data Position Reference When Calling this Function</param>
        /// <param name="Total_Data_Bytes">The Total Bytes that Required From the List</param>
        /// <param name="Data_List">The Data List</param>
        private static UInt32 Get_Val_From_List(ref int Data_Pos, int Total_Data_Bytes, List<byte> Data_List)
        {
            // Reads Total_Data_Bytes bytes big-endian from Data_Pos and moves Data_Pos past them.
            // For bytes 01 02 at position 0 with a size of 2, the result is 0x0102 = 258 and
            // Data_Pos becomes 2. When fewer bytes remain, nothing is read, Data_Pos stays put and
            // 0 is returned. Sizes above 4 would shift the earliest bytes out of the 32-bit
            // result; callers in this class ask for 1, 2 or 4.
            UInt32 returned_value = 0;
            try
            {
                if (Data_Pos + Total_Data_Bytes <= Data_List.Count)
                {
                    for (; Total_Data_Bytes > 0; Total_Data_Bytes--)
                    {
                        returned_value <<= 8;
                        returned_value |= Data_List[Data_Pos];
                        Data_Pos++;
                    }
                }
            }
            catch { }
            return returned_value;
        }

        /// <summary>
        /// Try to Get the Latitude / Longitude Value From the Data Bytes List
        /// </summary>
        /// <param name="Data_Pos">The Data Position Reference When Calling this Function</param>
        private static double Get_Lat_Long_From_List(ref int Data_Pos, List<byte> Data_List)
        {
            try
            {
                // Four bytes are read unsigned and cast to int so the top bit acts as a sign, then
                // divided by 1,000,000. Bytes 01 E8 48 00 (32,000,000) give 32.0, and FE 17 B8 00
                // give -32.0. A list too short for the read yields 0.0.
                int Total_Val = (int)Get_Val_From_List(ref Data_Pos, 4, Data_List);
                return Total_Val / 1000000.00;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Try to Parse the Accelerometer Data Sample
        /// </summary>
        private static Accelerometer_And_Gyro_Sample_Object Try_To_Parse_Accelerometer_Data_Sample(string Data) 
        {
            try
            {
                // Null or empty text returns null. The text is split on semicolons and the first
                // six parts are taken as accelerometer X, Y, Z then gyro X, Y, Z. Extra parts are
                // ignored, while fewer than six parts or any value outside Int16 returns null.
                if(Data != null && Data != "")
                {
                    string[] Accelerometer_Data_Samples = Data.Split(';');
                    if(Accelerometer_Data_Samples != null && Accelerometer_Data_Samples.Length >= 6)
                    {
                        Accelerometer_And_Gyro_Sample_Object accelerometer_And_Gyro_Sample_Object = new Accelerometer_And_Gyro_Sample_Object();
                        accelerometer_And_Gyro_Sample_Object.Acc_X_Val = Convert.ToInt16(Accelerometer_Data_Samples[0]);
                        accelerometer_And_Gyro_Sample_Object.Acc_Y_Val = Convert.ToInt16(Accelerometer_Data_Samples[1]);
                        accelerometer_And_Gyro_Sample_Object.Acc_Z_Val = Convert.ToInt16(Accelerometer_Data_Samples[2]);
                        accelerometer_And_Gyro_Sample_Object.Gyro_X_Val = Convert.ToInt16(Accelerometer_Data_Samples[3]);
                        accelerometer_And_Gyro_Sample_Object.Gyro_Y_Val = Convert.ToInt16(Accelerometer_Data_Samples[4]);
                        accelerometer_And_Gyro_Sample_Object.Gyro_Z_Val = Convert.ToInt16(Accelerometer_Data_Samples[5]);
                        return accelerometer_And_Gyro_Sample_Object;
                    }
                }
            }
            catch { }
            return null;
        }
    }
}
