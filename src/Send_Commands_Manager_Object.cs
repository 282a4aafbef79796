using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// Tracks one command being sent, with its state, send time and retry count.
    /// </summary>
    public class Send_Commands_Manager_Object
    {
        public Send_Command_State_Enum      Send_Command_State;
        public DateTime                     Command_Sent_TimeStamp;
        public Command_To_Send_To_Device_Object        Command_To_Send;
        public int                          Total_Retries_To_Send_Command;

        public Send_Commands_Manager_Object()
        {
            this.Reset();
        }

        /// <summary>
        /// The constructor also calls this, so a new object and a reset one start the same. The
        /// timestamp uses local time.
        /// </summary>
        public void Reset()
        {
            this.Send_Command_State = Send_Command_State_Enum.Not_Sending_Command;
            this.Command_Sent_TimeStamp = DateTime.Now;
            this.Command_To_Send = null;
            this.Total_Retries_To_Send_Command = 0;
        }
    }
}
