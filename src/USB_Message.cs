/*
 * Pairs a message type and subtype byte with a details object typed Object, which must be cast
 * back to its actual class before use.
 */
using System;

namespace Shadow_Programmer
{
    public class USB_Message
    {
        public byte Message_Type;
        public byte Sub_Message_Type;
        public Object Message_Details;

        public USB_Message(byte _Message_Type, byte _Sub_Message_Type, Object _Message_Details)
        {
            Message_Type = _Message_Type;
            Sub_Message_Type = _Sub_Message_Type;
            Message_Details = _Message_Details; 
        }
    }
}
