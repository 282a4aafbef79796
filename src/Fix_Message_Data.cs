/*
 * Holds one parsed fixed message: its type, data bytes, checksum and validity flag. It can be
 * reset for reuse with Clear.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class Fix_Message_Data
    {
        public Fix_Messages_Types  Message_Type;
        public List<byte>          Message_Data;
        public bool                Message_Is_Valid;
        public byte                Message_Checksum;

        public Fix_Message_Data()
        {
            this.Message_Type       = Fix_Messages_Types.Unknown_Type;
            this.Message_Data       = new List<byte>();
            this.Message_Is_Valid   = false;
            this.Message_Checksum   = 0;
        }

        /// <summary>
        /// Empties the existing data list in place rather than replacing it, so any reference to
        /// that list sees it emptied.
        /// </summary>
        public void Clear()
        {
            this.Message_Data.Clear();
            this.Message_Type       = Fix_Messages_Types.Unknown_Type;
            this.Message_Is_Valid   = false;
            this.Message_Checksum   = 0;
        }
    }
}
