/*
 * Holds the state for one connected client. This state is its ID, socket handler ID and IP, queues
 * of log lines, raw server rows and GUI items waiting to be consumed, and running counters for
 * messages, bytes and errors. Clear empties the queues and counters while keeping the client's
 * identity.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class Client_Process_Details
    {
        public string                               Client_ID;
        public List<Log_File_Message_Details>       Messages_To_Write_In_Log; 
        public List<Server_Row_Data_Object>         Server_Row_Data_List;
        /// <summary>
        /// Typed as object, so each consumer must check the runtime type of every item it takes
        /// out.
        /// </summary>
        public List<object>                         Messages_To_Show_In_GUI;
        public int                                  Total_Regular_Messages_Recieved_Counter;
        public int                                  Total_Messages_Sent_Counter;
        public int                                  Total_Ack_Messages_Sent_Counter;
        public int                                  Total_Bytes_Recieved_Cnt;
        public int                                  Total_Bytes_Send_Cnt;
        public int                                  Client_Socket_Handler_ID;
        public int                                  Total_Communication_Errors_Cnt;
        public string                               ClientIP;
        public bool                                 Is_Prefrom_Handshake_With_Device;

        public Client_Process_Details()
        {
            // The client ID starts as "FFFFFF" until a real one is assigned. ClientIP is not set
            // here and stays null.
            this.Client_ID                                  = "FFFFFF";
            this.Messages_To_Write_In_Log                   = new List<Log_File_Message_Details>();
            this.Server_Row_Data_List                       = new List<Server_Row_Data_Object>();
            this.Messages_To_Show_In_GUI                    = new List<object>();
            this.Total_Regular_Messages_Recieved_Counter    = 0;
            this.Total_Messages_Sent_Counter                = 0;
            this.Total_Ack_Messages_Sent_Counter            = 0;
            this.Client_Socket_Handler_ID                   = 0;
            this.Total_Bytes_Recieved_Cnt                   = 0;
            this.Total_Bytes_Send_Cnt                       = 0;
            this.Total_Communication_Errors_Cnt             = 0;
            this.Is_Prefrom_Handshake_With_Device           = false;
        }

        /// <summary>
        /// Resets only the queues and counters. Client_ID, Client_Socket_Handler_ID, ClientIP and
        /// the handshake flag keep their values. The lists are emptied in place, so any code
        /// holding a reference to them sees the change.
        /// </summary>
        public void     Clear()
        {
            this.Messages_To_Write_In_Log.Clear();
            this.Messages_To_Show_In_GUI.Clear();
            this.Server_Row_Data_List.Clear();
            this.Total_Regular_Messages_Recieved_Counter    = 0;
            this.Total_Messages_Sent_Counter                = 0;
            this.Total_Ack_Messages_Sent_Counter            = 0;
            this.Total_Bytes_Recieved_Cnt                   = 0;
            this.Total_Bytes_Send_Cnt                       = 0;
            this.Total_Communication_Errors_Cnt             = 0;
        }
    }
}
