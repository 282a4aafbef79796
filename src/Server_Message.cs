/*
 * Holds one logger event: the identity and type from the first fields, the raw row text, and a
 * details object whose type depends on the message type. The header fields are stored by the
 * parser as boxed values, so a reader must unbox each one to the exact type that was stored.
 */
using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// One logger event the device sent. The header fields hold the parsers' boxed values, or
    /// null when the field was missing or bad.
    /// </summary>
    public class Server_Message
    {
        public string                           Device_IMEI;
        public byte                             Message_Type;
        public uint                             Message_Reference_Number;
        public string                           Message_Row_Data;
        public Object                           Message_Details;

        public GPS_TimeStamp_Details_Object     EDT;
        public GPS_TimeStamp_Details_Object     PDT;
        public Object                           EID;
        public Object                           IGN;
        public Object                           IGNL;
        public Object                           SPD;
        /// <summary>
        /// The parse test compares LAT with a decimal and CSS with an int, so those are the boxed
        /// types the parser is expected to store.
        /// </summary>
        public Object                           LAT;
        public Object                           LONG;
        public Object                           HEAD;
        public Object                           SATN;
        public Object                           CSS;
        public Object                           NC;
        public Object                           LAC;
        public Object                           CID;
        public Object                           VBAT;
        public Object                           PBAT;

        /// <summary>
        /// Only the two strings are set here; every other reference field stays null until a parser
        /// fills it.
        /// </summary>
        public Server_Message()
        {
            this.Device_IMEI                = "";
            this.Message_Row_Data           = "";
        }
    }
}
