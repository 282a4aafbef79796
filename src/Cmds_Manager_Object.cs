using System;
using System.Collections.Generic;

namespace Shadow_Programmer
{
    /// <summary>
    /// Tracks the commands of one session and the one being sent, with its state, send time and
    /// retry count.
    /// </summary>
    public class Cmds_Manager_Object
    {
        public Send_Command_State_Enum      Send_Command_State;
        public DateTime                     Command_Sent_TimeStamp;
        public Cmd_Object                   Command_To_Send;
        public int                          Total_Retries_To_Send_Command;
        public List<Cmd_Object>             Commands_List;
        public int                          Current_Command_Position;
        public bool                         Is_Get_Any_Data_From_Device;

        public Cmds_Manager_Object()
        {
            this.Commands_List = new List<Cmd_Object>();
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
            this.Commands_List.Clear();
            this.Current_Command_Position = 0;
            this.Is_Get_Any_Data_From_Device = false;
        }

        /// <summary>
        /// The share of Commands_List already done, 0 to 100; 0 for an empty list.
        /// </summary>
        public int Get_Progress_Percentage()
        {
            if (this.Commands_List.Count <= 0)
            {
                return 0;
            }

            return this.Current_Command_Position * 100 / this.Commands_List.Count;
        }
    }
}
