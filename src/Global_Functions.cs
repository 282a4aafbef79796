/*
 * Small stateless helpers for the time of day as text, cleaning port names, and cutting a device
 * reply into its text fields after checking the header. They also turn status codes, result codes
 * and a GPS timestamp into display text. The reply parser returns null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Shadow_Programmer
{
    /// <summary>
    /// Helpers shared by the window, the serial manager and the parsers.
    /// </summary>
    public static class Global_Functions
    {
        public static string Get_Current_Time_As_String()
        {
            // HH gives the 24-hour clock from local time, so a quarter past two in the afternoon
            // reads 14:15:00.
            return DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// GetPortNames can hand back a stray character after the number, e.g. "COM3o" gives
        /// "COM3"; a name with no digit is returned as it is.
        /// </summary>
        public static string Get_Fixed_Port_Name(string Port_Name)
        {
            if (Port_Name != null)
            {
                // Scans from the end for the last digit and cuts just after it. For "COM12x" the
                // last digit is at index 4, so "COM12" is kept. An empty string skips the loop and
                // comes back unchanged.
                for (int i = Port_Name.Length - 1; i >= 0; i--)
                {
                    if (char.IsDigit(Port_Name[i]))
                    {
                        return Port_Name.Substring(0, i + 1);
                    }
                }
            }

            return Port_Name;
        }

        /// <summary>
        /// A reply is a 5-byte header, 00 30 (00 2C for Zaltazo) and three more bytes, then text
        /// fields split at ','. Returns null for a shorter frame or another header.
        /// </summary>
        public static List<string> Get_Fixed_Data_List(List<byte> Incoming_Data_Buffer, bool Is_Zaltazo)
        {
            // Any exception from the decoding or list work is swallowed and control falls through
            // to null, so callers only need to test for null.
            try
            {
                byte Header_Type = (byte)(Is_Zaltazo ? 0x2C : 0x30);

                // Count > 5 demands at least one byte after the 5-byte header, so a bare header
                // gives null. Only bytes 0 and 1 are checked; the other three header bytes are
                // skipped unread.
                if (Incoming_Data_Buffer != null && Incoming_Data_Buffer.Count > 5 &&
                    Incoming_Data_Buffer[0] == 0x00 && Incoming_Data_Buffer[1] == Header_Type)
                {
                    string Data_Str = Encoding.GetEncoding(28591).GetString(Incoming_Data_Buffer.ToArray(), 5, Incoming_Data_Buffer.Count - 5);

                    // Trim removes the trailing \r\n before the split, so "3,17,5\r\n" becomes
                    // "3", "17" and "5". Empty fields between commas are kept as empty strings.
                    return new List<string>(Data_Str.Trim().Split(','));
                }
            }
            catch
            {
            }

            return null;
        }

        public static string Get_Response_Command_Status_Description(byte Command_Response_Status)
        {
            // The byte is cast straight to the enum, so any value not matched below reaches the
            // format line with its number, e.g. "Unknown Status (7)".
            switch ((Messages_ACK_Error_Codes_Enum)Command_Response_Status)
            {
                case Messages_ACK_Error_Codes_Enum.SUCCESS: return "Success";
                case Messages_ACK_Error_Codes_Enum.FAILURE: return "Failure";
            }

            return string.Format("Unknown Status ({0})", Command_Response_Status);
        }

        public static string Get_Save_DFU_Packet_Response_Command_Status_Description(Save_DFU_Packet_Result_Enum Packet_Result)
        {
            switch (Packet_Result)
            {
                case Save_DFU_Packet_Result_Enum.SUCCSESS_SAVE_PACKET:                              return "Packet Saved";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_MESSAGE_LENGTH_TO_SHORT:                 return "Error: Message Too Short";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_UNKNOWN_PACKET_TYPE:                     return "Error: Unknown Packet Type";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_INVALID_PACKET_TYPE:                     return "Error: Invalid Packet Type";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_INVALID_PACKET_ADDRESS:                  return "Error: Invalid Packet Address";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_INVALID_PACKET_LENGTH:                   return "Error: Invalid Packet Length";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_INVALID_PACKET_CRC:                      return "Error: Invalid Packet CRC";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_ON_WRITING_PACKET_TO_EXTERNAL_MEMORY:    return "Error: Writing Packet To External Memory";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_ON_IMAGE_VALIDATION:                     return "Error: Image Validation";
                case Save_DFU_Packet_Result_Enum.DFU_ERROR_UNMATCH_HARDWARE_TYPE:                   return "Error: Hardware Type Does Not Match";
            }

            // Casting to int shows the raw number for any result that has no case above.
            return string.Format("Unknown Result ({0})", (int)Packet_Result);
        }

        public static string Get_EDT_Object_As_String(GPS_TimeStamp_Details_Object EDT)
        {
            // A null timestamp yields an empty string rather than an exception.
            if (EDT == null)
            {
                return "";
            }

            // Day comes first, then month and year. Each field is zero-padded, so Day 5 and Minute
            // 7 print as 05 and 07, and a Year below 1000 is padded to four digits.
            return string.Format("{0:00}/{1:00}/{2:0000} {3:00}:{4:00}:{5:00}", EDT.Day, EDT.Month, EDT.Year, EDT.Hour, EDT.Minute, EDT.Seconds);
        }
    }
}
