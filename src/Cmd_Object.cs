/*
 * Holds one queued command as a plain bundle of values. The constructor copies its eight arguments
 * into the public fields one for one, with no checks, so a null description, null data or null
 * binary array is stored as given. Text commands use Command_Data and firmware packets use
 * Command_Binary_Data.
 */
namespace Shadow_Programmer
{
    /// <summary>
    /// One queued command of a session: text commands carry Command_Data, firmware packets
    /// Command_Binary_Data.
    /// </summary>
    public class Cmd_Object
    {
        public Messages_Types_Enum      Command_Type;
        public string                   Command_Description;
        public string                   Command_Data;
        public uint                     Command_Ref_Number;
        public ushort                   Command_Parameter_ID;
        public byte[]                   Command_Binary_Data;
        /// <summary>
        /// The wait limit is stored as given and is not checked against
        /// Command_Is_Need_To_Wait_For_Response, so a command that needs no reply may still carry a
        /// nonzero limit.
        /// </summary>
        public int                      Command_Max_Time_To_Wait_For_Response;
        public bool                     Command_Is_Need_To_Wait_For_Response;

        public Cmd_Object(Messages_Types_Enum _Command_Type, string _Command_Description, string _Command_Data, uint _Command_Ref_Number,
                          ushort _Command_Parameter_ID, byte[] _Command_Binary_Data, int _Command_Max_Time_To_Wait_For_Response, bool _Command_Is_Need_To_Wait_For_Response)
        {
            this.Command_Type                           = _Command_Type;
            this.Command_Description                    = _Command_Description;
            this.Command_Data                           = _Command_Data;
            this.Command_Ref_Number                     = _Command_Ref_Number;
            this.Command_Parameter_ID                   = _Command_Parameter_ID;
            this.Command_Binary_Data                    = _Command_Binary_Data;
            this.Command_Max_Time_To_Wait_For_Response  = _Command_Max_Time_To_Wait_For_Response;
            this.Command_Is_Need_To_Wait_For_Response   = _Command_Is_Need_To_Wait_For_Response;
        }
    }
}
