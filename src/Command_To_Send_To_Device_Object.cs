/*
 * Holds one command for a device, addressed by IMEI and reference number, with a text or binary
 * payload and wait settings. The constructor starts every command as Waiting_For_Send, with no
 * sending time, response time or response data.
 */
using System;

namespace Shadow_Programmer
{
    public class Command_To_Send_To_Device_Object
    {
        public string Device_IMEI;
        public uint Command_Reference_Number;

        public ushort Command_Parameter_ID;
        public string String_Command_Data;
        public byte[] Binary_Command_Data;
        public Command_To_Send_Status_Enum Command_Status;

        public Commands_Types_Enum Command_Type;
        public bool Is_Need_To_Wait_For_Command_Response;

        /// <summary>
        /// These three fields are typed Object and start null, so they must be null-checked and
        /// cast before use.
        /// </summary>
        public Object Sending_Time;
        public Object Response_Time;
        public Object Response_Data;
        public int Maximal_Time_To_Wait_For_Command_Response; 

        /// <summary>
        /// The argument order differs from the field order: the wait time comes before the wait
        /// flag. Both payloads are stored as passed, including null, with no check that they match
        /// Command_Type.
        /// </summary>
        public Command_To_Send_To_Device_Object(string _Device_IMEI, uint _Command_Reference_Number, string _String_Command_Data, byte[] _Binary_Command_Data, Commands_Types_Enum _Command_Type, ushort _Command_Parameter_ID, int _Maximal_Time_To_Wait_For_Command_Response, bool _Is_Need_To_Wait_For_Command_Response)
        {
            Device_IMEI = _Device_IMEI;
            Command_Reference_Number = _Command_Reference_Number;
            String_Command_Data = _String_Command_Data;
            Binary_Command_Data = _Binary_Command_Data;
            Command_Type = _Command_Type;
            Command_Parameter_ID = _Command_Parameter_ID; 
            Is_Need_To_Wait_For_Command_Response = _Is_Need_To_Wait_For_Command_Response;
            Command_Status = Command_To_Send_Status_Enum.Waiting_For_Send;
            Sending_Time = null;
            Response_Time = null;
            Response_Data = null;
            Maximal_Time_To_Wait_For_Command_Response = _Maximal_Time_To_Wait_For_Command_Response; 
        }

    }
}
