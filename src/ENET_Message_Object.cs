/*
 * Holds an incoming byte buffer together with its length and a text form of the message.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class ENET_Message_Object
    {
        public int In_Message_Length;
        public List<byte> Incoming_Data_Buffer;
        public string Message_As_String;

        public ENET_Message_Object()
        {
            In_Message_Length = 0;
            Incoming_Data_Buffer = new List<byte>();
        }

        /// <summary>
        /// The constructor copies the buffer, so later changes to the caller's list don't reach it.
        /// A null or empty buffer leaves the buffer and text null and the length 0.
        /// </summary>
        public ENET_Message_Object(List<byte> _Incoming_Data_Buffer, string _Message_As_String)
        {
            if (_Incoming_Data_Buffer != null && _Incoming_Data_Buffer.Count > 0)
            {
                Incoming_Data_Buffer = new List<byte>(_Incoming_Data_Buffer);
                In_Message_Length = Incoming_Data_Buffer.Count;
                Message_As_String = _Message_As_String;
            }
        }
    }
}
