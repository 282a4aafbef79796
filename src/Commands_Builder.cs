/*
 * Builds text command frames for a device, each of the form $body*CS followed by CR LF. Every
 * public method builds the body as a header from Get_Command_Header (SRV, the IMEI or FFFFFF, a
 * two-digit message type and the reference number) plus its own comma-separated fields, then
 * passes it to Get_Result_Command. That method sums the unescaped body into a one-byte checksum,
 * escapes control and delimiter characters, and wraps the result. Failures anywhere return ""
 * instead of throwing, so callers must check for an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Shadow_Programmer
{
    public static class Commands_Builder
    {      
        /// <summary>
        /// Convert.ToString on a null value gives "", so a null or empty value returns "" without
        /// building anything. The value text is appended as is, and the escaping step later handles
        /// any CR, LF or delimiter inside it.
        /// </summary>
        public static string         Get_Save_Parameter_In_Device_Command(string Device_IMEI, uint Command_Reference_Number, UInt16 Parameter_ID, Object Parameter_Value)
        {
            try
            {
                string Fixed_Parameter_Value = Convert.ToString(Parameter_Value);
                string Command = "";

                if (Fixed_Parameter_Value != null && Fixed_Parameter_Value != "")
                {
                    // The ID is padded to four digits, so 17 becomes "0017".
                    Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.SAVE_PARAMETER_MESSAGE, true);
                    Command += Parameter_ID.ToString("0000") + ",";
                    Command += Fixed_Parameter_Value;

                    return Get_Result_Command(Command);
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// The ID is the last field, so the header gets its trailing comma and nothing follows the
        /// four digits; ID 5 ends the body with ",0005".
        /// </summary>
        public static string         Get_Read_Parameter_From_Device_Command(string Device_IMEI, uint Command_Reference_Number, UInt16 Parameter_ID)
        {
             string Command = "";

            try
            {
                Command  = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.PARAMETER_REQUEST_MESSAGE, true);
                Command += Parameter_ID.ToString("0000");

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Both values are appended as decimal: 3600 and 60 give "...,3600,60".
        /// </summary>
        public static string         Get_Activate_Tracking_Mode_Command(string Device_IMEI, uint Command_Reference_Number, uint Total_Time_Tracking_Mode_Active, uint Time_Interval_To_Send_Location_Report)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.ACTIVATE_TRACKING_MODE_MESSAGE, true);
                Command += Total_Time_Tracking_Mode_Active.ToString() + ",";
                Command += Time_Interval_To_Send_Location_Report.ToString();

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// The flag travels as "1" or "0" after the duration.
        /// </summary>
        public static string         Get_Activate_Moving_Stop_Mode_Command(string Device_IMEI, uint Command_Reference_Number, uint Total_Time_Mode_Active, bool Send_Events_Imediatally)
        {
            string Command = "";

            try
            {
                Command  = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.ACTIVATE_MOVING_STOP_MODE_MESSAGE, true);
                Command += Total_Time_Mode_Active.ToString() + ",";
                Command += (Send_Events_Imediatally == true ? "1" : "0");

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Commands without fields pass false, so the body ends right after the reference number
        /// with no trailing comma.
        /// </summary>
        public static string         Get_Turn_Off_Device_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.TURN_OFF_DEVICE_MESSAGE, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Like the turn-off command, this and the header-only builders that follow differ only in
        /// their message type.
        /// </summary>
        public static string         Get_Delete_Parking_DB_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.DELETE_PARKING_DB_MESSAGE, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        public static string         Get_Read_Version_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.DEVICE_VERSION_MESSAGE, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        public static string         Get_Force_Saving_Device_Settings_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.FORCE_SAVING_NEW_DEVICE_SETTINGS, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        public static string         Get_Erase_Logger_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.SPECIAL_COMMAND_TO_DELETE_LOGGER, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        public static string         Get_Prefrom_Reset_To_Device_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.DO_RESET_TO_DEVICE_MESSAGE, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        public static string         Get_Request_Device_Location_Command(string Device_IMEI, uint Command_Reference_Number)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.REQUEST_DEVICE_LOCATION_MESSAGE, false);

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// File_Name goes in raw; a '$' or '*' in it is doubled by the escaping step, and a
        /// character above 255 makes the whole result "".
        /// </summary>
        public static string         Get_Start_Fota_Command(string Device_IMEI, uint Command_Reference_Number, string File_Name)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.MODEM_FOTA_MESSAGE, true);
                Command += File_Name;

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Each byte becomes the char with the same code, 0x00 to 0xFF, so the checksum and
        /// escaping steps accept all of them, and bytes such as 0x00, 0x0D or 0x24 are escaped like
        /// any other body text. Null or empty data returns "".
        /// </summary>
        public static string         Get_Send_Firmware_Packet_Command(string Device_IMEI, uint Command_Reference_Number, byte[] Data)
        {
            try
            {
                string Command = "";

                if (Data != null && Data.Length > 0)
                {
                    Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE, true);

                    for (int i = 0; i < Data.Length; i++)
                    {
                        Command = Command + Convert.ToChar(Data[i]);
                    }

                    return Get_Result_Command(Command);
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// The body ends with the answered message's reference number and "1" for ACK or "0" for
        /// NCK, e.g. ",42,1".
        /// </summary>
        public static string         Get_ACK_NCK_Command(string Device_IMEI, uint Command_Reference_Number, uint Original_Message_Reference_Number, bool Is_ACK)
        {
            string Command = "";

            try
            {
                Command = Get_Command_Header(Device_IMEI, Command_Reference_Number, (byte)Messages_Types_Enum.ACK_MESSAGE, true);
                Command += Original_Message_Reference_Number.ToString() + ",";

                if (Is_ACK == true)
                {
                    Command += "1";
                }
                else
                {
                    Command += "0";
                }

                return Get_Result_Command(Command);
            }
            catch
            {
            }

            return "";
        }




        /// <summary>
        /// For string input, the literal "NULL" passes through and other text is parsed as UInt32,
        /// so "007" gives "7" while "-1" or "abc" gives "".
        /// </summary>
        static string Get_UINT_Value_As_String(object Parameter_Value)
        {
            try
            {
                if (Parameter_Value != null)
                {
                    if ((string)Parameter_Value == "NULL")
                    {
                        return "NULL";
                    }

                    UInt32 Uint_Value = Convert.ToUInt32(Parameter_Value);
                    return Uint_Value.ToString();
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Normalizes through Int32, so "-05" gives "-5"; null, non-numeric or out-of-range input
        /// gives "".
        /// </summary>
        static string Get_SINT_Value_As_String(object Parameter_Value)
        {
            try
            {
                if (Parameter_Value != null)
                {
                    int SINT_Value = Convert.ToInt32(Parameter_Value);
                    return SINT_Value.ToString();
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Null gives ""; anything else is formatted by Convert.ToString.
        /// </summary>
        static string Get_STRING_Value_As_String(object Parameter_Value)
        {
            try
            {
                if (Parameter_Value != null)
                {
                    return  Convert.ToString(Parameter_Value);
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Produces "SRV", the IMEI field, the two-digit type, a comma and the reference number,
        /// plus a trailing comma when fields follow; IMEI "ABC", reference 7, type 5 with data
        /// gives "SRVABC,05,7,". Types above 99 print three digits.
        /// </summary>
        static string Get_Command_Header(string Device_IMEI, uint Command_Reference_Number, byte Message_Type, bool Command_Have_Data)
        {
            string Command = "";

            Command += "SRV";
            Command += Get_Fixed_Device_IMEI_For_Command(Device_IMEI);
            Command += Message_Type.ToString("00") + ",";
            Command += Command_Reference_Number.ToString();

            if (Command_Have_Data == true)
            {
                Command += ",";
            }

            return Command;
        }

        /// <summary>
        /// The checksum is taken on the body before escaping, so it covers the original characters
        /// rather than the escape pairs; the leading '$' and the trailing '*', checksum and CR LF
        /// lie outside it. A checksum of 0x0B prints as "0B".
        /// </summary>
        static string Get_Result_Command(string Command_Data)
        {
            try
            {
                if (Command_Data != null && Command_Data != "")
                {
                    byte CheckSum = Get_Message_CheckSum(Command_Data);
                    string Fixed_Command_Data = Get_Fixed_Message_After_Byte_Replace(Command_Data);

                    // Escaping gives "" for a char above 255, the same char that cuts the checksum
                    // short, so no command with an empty body or a partial checksum is built.
                    if (Fixed_Command_Data != "")
                    {
                        return "$" + Fixed_Command_Data + "*" + CheckSum.ToString("X2") + "\r\n";
                    }
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Adds each character's code into a byte, wrapping modulo 256: "AB" gives 0x41 + 0x42 =
        /// 0x83.
        /// </summary>
        static byte Get_Message_CheckSum(string Original_Message)
        {
            byte Checksum = 0x00;

            try
            {
                for (int i = 0; i < Original_Message.Length; i++)
                {
                    // A char above 255 throws, and the catch returns the partial sum, which
                    // Get_Result_Command then drops.
                    Checksum += Convert.ToByte(Original_Message[i]);
                }
            }
            catch
            {
            }

            return Checksum;
        }

        /// <summary>
        /// A string that passes Is_IMEI_Contains_Valid_Digits is used verbatim, otherwise the fixed
        /// FFFFFF field; both forms end with the comma that separates it from the message type.
        /// </summary>
        static string Get_Fixed_Device_IMEI_For_Command(string Device_IMEI)
        {
            if(Is_IMEI_Contains_Valid_Digits(Device_IMEI) == true)
            {
                return Device_IMEI + ",";
            }
            else
            {
                return "FFFFFF,";
            }
        }

        /// <summary>
        /// Returns true as soon as it finds one letter or digit, so "12-34" passes and only null,
        /// empty, or strings with no letters or digits such as "--" fail.
        /// </summary>
        static bool Is_IMEI_Contains_Valid_Digits(string Device_IMEI)
        {
            if (Device_IMEI != null && Device_IMEI != "")
            {
                for (int i = 0; i < Device_IMEI.Length; i++)
                {
                    try
                    {
                        if ((Device_IMEI[i] >= '0' && Device_IMEI[i] <= '9') ||
                             (Device_IMEI[i] >= 'a' && Device_IMEI[i] <= 'z') ||
                             (Device_IMEI[i] >= 'A' && Device_IMEI[i] <= 'Z'))
                        {
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Maps each character to a byte and escapes eight values: CR, LF, 0x00, 0x11 and 0x13
        /// become 0x10 followed by 0x01 to 0x05, 0x10 itself becomes 0x10 0x10, and '$' and '*' are
        /// doubled, so "A*B" becomes "A**B". Afterward the body holds no bare CR or LF, and every
        /// 0x10, '$' or '*' is part of a pair.
        /// </summary>
        static string Get_Fixed_Message_After_Byte_Replace(string Original_Message)
        {
            if (Original_Message != null && Original_Message != "")
            {
                try
                {
                    List<byte> Hex_Array = new List<byte>();

                    for (int i = 0; i < Original_Message.Length; i++)
                    {
                        byte Hex_Val = Convert.ToByte(Original_Message[i]);

                        if (Hex_Val == 0x0D)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x01);
                        }
                        else if (Hex_Val == 0x0A)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x02);
                        }
                        else if (Hex_Val == 0x00)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x03);
                        }
                        else if (Hex_Val == 0x11)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x04);
                        }
                        else if (Hex_Val == 0x13)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x05);
                        }
                        else if (Hex_Val == 0x10)
                        {
                            Hex_Array.Add(0x10);
                            Hex_Array.Add(0x10);
                        }
                        else if (Hex_Val == 0x24)
                        {
                            Hex_Array.Add(0x24);
                            Hex_Array.Add(0x24);
                        }
                        else if (Hex_Val == 0x2A)
                        {
                            Hex_Array.Add(0x2A);
                            Hex_Array.Add(0x2A);
                        }
                        else
                        {
                            Hex_Array.Add(Hex_Val);
                        }
                    }

                    if (Hex_Array.Count > 0)
                    {
                        // Latin-1 maps each byte to the char with the same code, so bytes above 0x7F
                        // map back to the same bytes when the frame is written out.
                        return Encoding.GetEncoding(28591).GetString(Hex_Array.ToArray());
                    }
                }
                catch
                {
                }
            }

            return "";
        }
    }
}
