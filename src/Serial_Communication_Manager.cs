/*
 * Drives a command-and-reply exchange with a device over one serial port, with Enet3_Manager doing
 * the framing. The UI thread calls the Add methods, which build each command's text or take its
 * binary payload and append a Cmd_Object to a shared queue. After Connect opens the port, a worker
 * thread loops every 10 ms: it first reads incoming frames, then moves a three-state send machine
 * on (pick the next command, send it, wait for its reply). Each incoming frame is first tested as
 * an unsolicited logger event, which is acknowledged at once; otherwise a parser chosen by the
 * type of the command in flight handles it, and a matching reply advances the queue while a
 * timeout resends. Results, progress and errors reach the caller only through the
 * On_Communication_Notification event, and an error notification also tears the connection down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;

using System.Windows.Forms;

namespace Shadow_Programmer
{



    /// <summary>
    /// Static facade over one serial link to the device. Init must run before any other member,
    /// because the fields it sets are used without null checks. One background thread drives
    /// reading and sending, while the UI thread queues commands. Both threads lock Serial_Cmds_Mngr
    /// to touch the command list.
    /// </summary>
    public static class Serial_Communication_Manager
    {


        /// <summary>
        /// Signature of the event below; its one argument carries the description, value, progress,
        /// color and the error and session-finished flags that Notify_New_Event builds.
        /// </summary>
        public delegate void Serial_Communication_Manager_Notifications_Handler(Serial_Communication_Notification Error);
        /// <summary>
        /// Raised synchronously on whichever thread calls Notify_New_Event, mostly the worker
        /// thread, so a Windows Forms subscriber has to marshal to the UI thread itself. With no
        /// subscriber, notifications are dropped and errors do not trigger a disconnect.
        /// </summary>
        public static event Serial_Communication_Manager_Notifications_Handler On_Communication_Notification;

        /// <summary>
        /// Shared queue and send state: the command list, the current position, the command in
        /// flight, the retry count, the send time stamp and the flag set once any data arrives. It
        /// is also the lock object for every access from both threads.
        /// </summary>
        private static Cmds_Manager_Object Serial_Cmds_Mngr;
        /// <summary>
        /// Created once by Init and reused across connections; Connect changes only its PortName.
        /// </summary>
        private static SerialPort Serial_Port;
        /// <summary>
        /// Loop condition for the worker. Connect sets it to active just before starting the
        /// thread, and disconnecting clears it so the loop ends at its next check.
        /// </summary>
        private static Serial_Communication_Status Serial_Communication_Status;
        /// <summary>
        /// Null when no worker has been started and after Kill_Processing_Thread.
        /// </summary>
        private static Thread Main_Process_Thread;

        /// <summary>
        /// Next reference number to hand out, kept in the range 1 to 999999999 by
        /// Get_Next_Refernce_Number.
        /// </summary>
        private static uint Command_Refernce_Number;

        #region ...{ Public Methods }...

        /// <summary>
        /// Must be called once before Connect or any Add method. It starts the Enet3 framing layer,
        /// creates the queue and the port, fixes the baud rate at 57600 and starts reference
        /// numbers at 1. Until it runs, the Add methods return false because the queue is null.
        /// </summary>
        public static void Init()
        {
            Enet3_Manager.Start_Enet3_Manager();
            Serial_Cmds_Mngr = new Cmds_Manager_Object();
            Serial_Port = new SerialPort();

            Serial_Communication_Status = Serial_Communication_Status.Communication_Not_Active;
            Main_Process_Thread = null;
            Serial_Port.BaudRate = 57600;

            Command_Refernce_Number = 1;
        }

        /// <summary>
        /// Returns true once the port is open and a fresh worker is running. On any failure, such
        /// as an unknown or busy port name, it raises an error notification and returns false; with
        /// a subscriber, that notification also runs the disconnect steps and leaves the status
        /// inactive.
        /// </summary>
        public static bool Connect(string Comm_Name)
        {
            try
            {
                // A worker left over from an earlier connection is stopped before its port closes,
                // so only one worker drives the queue and the port.
                Kill_Processing_Thread();

                // Closing first lets the same SerialPort object be pointed at a new name, because
                // SerialPort refuses a PortName change while it is open.
                if (Serial_Port.IsOpen == true)
                {
                    Serial_Port.Close();
                }


                Serial_Port.PortName = Comm_Name;
                Serial_Port.Open();

                Main_Process_Thread = new Thread(Process);
                // The status must be active before Start, or the worker's loop condition would be
                // false on its first check and the worker would exit at once.
                Serial_Communication_Status = Serial_Communication_Status.Communication_Active;
                Main_Process_Thread.Start();

                return true;
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Try To Connect", Excp.Message);
            }
            return false;
        }


        /// <summary>
        /// Called from the UI. It stops the worker, closes the port and clears the queue without
        /// raising a notification, because the steps it runs swallow their own exceptions.
        /// </summary>
        public static void Disconnect()
        {
            try
            {
                Prefrom_Disconnect_Operations();
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Try To Disconnect", Excp.Message);
            }
        }

        #endregion


        #region ...{ Private Methods }...


        /// <summary>
        /// Worker loop. Each pass reads and dispatches incoming frames, then moves the send machine
        /// on, all under the queue lock, and then sleeps 10 ms. Exceptions within a pass are
        /// swallowed so the loop keeps running. It ends when the status goes inactive or when it
        /// finds the port closed, and only the second case raises an error.
        /// </summary>
        private static void Process()
        {
            string Error_Notification_Description = "";

            while (Serial_Communication_Status == Serial_Communication_Status.Communication_Active)
            {
                try
                {
                    if (Serial_Port.IsOpen == true)
                    {
                        // The pass holds the queue, so the UI thread's adds and resets wait for it.
                        lock (Serial_Cmds_Mngr)
                        {
                            Process_Multiple_Messages_Reading();
                            Process_Messages_Sending();
                        }
                    }
                    else
                    {
                        // A port found closed while the status is still active ends the loop. The
                        // notice is raised after leaving the loop, outside the queue lock.
                        Error_Notification_Description = "Application Is Disconnected From Device(Serial)";
                        break;
                    }
                }
                catch
                { }

                // The sleep happens outside the lock, which gives the UI thread a window between
                // passes to add or reset commands.
                Thread.Sleep(10);
            }

            // An empty description means the loop ended through the status flag, which needs no
            // notice.
            if (Error_Notification_Description != "")
            {
                Notify_Error(Error_Notification_Description, "");
            }
        }

        /// <summary>
        /// Single-frame form of the reading step. Process_Enet_Manager reports whether a complete
        /// frame is in Enet3_Manager.Incoming_Data_Buffer; that frame then goes through the same
        /// dispatch as in Process_Multiple_Messages_Reading, and Reset_Communication clears the
        /// framing state for the next frame.
        /// </summary>
        private static void Process_Messages_Reading()
        {
            try
            {
                if (Enet3_Manager.Process_Enet_Manager(Serial_Port) == true)
                {
                    Serial_Cmds_Mngr.Is_Get_Any_Data_From_Device = true;


                    if (Try_To_Process_Logger_Incoming_Events(Enet3_Manager.Incoming_Data_Buffer) == false)
                    {
                        if (Serial_Cmds_Mngr.Send_Command_State != Send_Command_State_Enum.Not_Sending_Command)
                        {
                            if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.PARAMETER_REQUEST_MESSAGE)
                            {
                                Try_To_Process_Load_Parameter_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.SAVE_PARAMETER_MESSAGE)
                            {
                                Try_To_Process_Save_Parameter_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE)
                            {
                                Try_To_Process_Firmware_Packet_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.DEVICE_VERSION_MESSAGE)
                            {
                                Try_To_Process_Version_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.WAIT_FOR_FINISH_DFU_PROCESS_FAKE_COMMAD)
                            {
                                Try_To_Process_Finish_Firmware_Update_Message_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.FORCE_SAVING_NEW_DEVICE_SETTINGS)
                            {
                                Try_To_Process_Simple_ACK_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.SPECIAL_COMMAND_TO_DELETE_LOGGER)
                            {
                                Try_To_Process_Simple_ACK_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }

                            else
                            {
                                Try_To_Process_Regular_ACK_Or_NCK_Response(Enet3_Manager.Incoming_Data_Buffer);
                            }
                        }
                    }

                    // The reset comes only after the frame is handled, because every parser reads
                    // the shared buffer directly.
                    Enet3_Manager.Reset_Communication();
                }
            }
            catch
            { }

        }


        /// <summary>
        /// Fetches every frame now available and handles them in order. Each frame is first tried
        /// as a logger event. If it is not one and a command is in flight, the type of that command
        /// picks the parser. Frames that are not logger events and arrive while nothing is in
        /// flight are dropped.
        /// </summary>
        private static void Process_Multiple_Messages_Reading()
        {
            try
            {
                List<ENET_Message_Object> List_Of_Messages = Enet3_Manager.Get_Enet_Messages(Serial_Port);

                if (List_Of_Messages != null && List_Of_Messages.Count > 0)
                {
                    // Any received batch marks the device as talking. From then on, timeouts in
                    // Process_Waiting_For_Command_ACK_State count toward the retry limit.
                    Serial_Cmds_Mngr.Is_Get_Any_Data_From_Device = true;

                    for (int i = 0; i < List_Of_Messages.Count; i++)
                    {
                        if (Try_To_Process_Logger_Incoming_Events(List_Of_Messages[i].Incoming_Data_Buffer) == false)
                        {
                            // Command_To_Send is read again for each frame. When a reply finishes
                            // one command, later frames in the same batch are matched against the
                            // next command.
                            if (Serial_Cmds_Mngr.Send_Command_State != Send_Command_State_Enum.Not_Sending_Command)
                            {
                                if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.PARAMETER_REQUEST_MESSAGE)
                                {
                                    Try_To_Process_Load_Parameter_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.SAVE_PARAMETER_MESSAGE)
                                {
                                    Try_To_Process_Save_Parameter_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE)
                                {
                                    Try_To_Process_Firmware_Packet_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.DEVICE_VERSION_MESSAGE)
                                {
                                    Try_To_Process_Version_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.WAIT_FOR_FINISH_DFU_PROCESS_FAKE_COMMAD)
                                {
                                    Try_To_Process_Finish_Firmware_Update_Message_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.FORCE_SAVING_NEW_DEVICE_SETTINGS)
                                {
                                    // Force-save and logger-erase commands both expect only the
                                    // bare two-byte reply that Try_To_Process_Simple_ACK_Response
                                    // accepts.
                                    Try_To_Process_Simple_ACK_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.SPECIAL_COMMAND_TO_DELETE_LOGGER)
                                {
                                    Try_To_Process_Simple_ACK_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }

                                else
                                {
                                    // Every other command type, including parking-database
                                    // deletion, turn-off and location requests, is finished by a
                                    // reply that echoes its reference number.
                                    Try_To_Process_Regular_ACK_Or_NCK_Response(List_Of_Messages[i].Incoming_Data_Buffer);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Runs one step of the send state machine per worker pass. An exception here becomes an
        /// error notification, which can disconnect.
        /// </summary>
        private static void Process_Messages_Sending()
        {
            try
            {
                switch (Serial_Cmds_Mngr.Send_Command_State)
                {
                    case Send_Command_State_Enum.Not_Sending_Command:
                        {
                            Process_Searching_For_Next_Command_To_Send_State();
                            break;
                        }

                    case Send_Command_State_Enum.Send_Command_To_Client:
                        {
                            Process_Send_Command_To_Client_State();
                            break;
                        }

                    case Send_Command_State_Enum.Waiting_For_Command_ACK:
                        {
                            Process_Waiting_For_Command_ACK_State();
                            break;
                        }
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error On Message Sending", Excp.Message);
            }
        }

        /// <summary>
        /// Takes the entry at Current_Command_Position rather than the first entry, because
        /// finished commands stay in the list until Reset; with an empty list it does nothing. The
        /// retry count starts at 0, and the command is sent in this same pass instead of the next
        /// one.
        /// </summary>
        private static void Process_Searching_For_Next_Command_To_Send_State()
        {
            try
            {
                if (Serial_Cmds_Mngr.Commands_List.Count > 0)
                {
                    Serial_Cmds_Mngr.Command_To_Send = Serial_Cmds_Mngr.Commands_List[Serial_Cmds_Mngr.Current_Command_Position];
                    Serial_Cmds_Mngr.Send_Command_State = Send_Command_State_Enum.Send_Command_To_Client;
                    Serial_Cmds_Mngr.Total_Retries_To_Send_Command = 0;

                    Process_Send_Command_To_Client_State();
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error On Searching Next Command To Send", Excp.Message);
            }
        }

        /// <summary>
        /// Sends the command in flight. A command that needs no reply completes at once. Otherwise
        /// the state moves to waiting, the send time is recorded and the retry count goes up by
        /// one, so the first send leaves it at 1. A failed send is treated as fatal through an
        /// error notification.
        /// </summary>
        private static void Process_Send_Command_To_Client_State()
        {
            try
            {
                if (Serial_Cmds_Mngr.Command_To_Send != null)
                {
                    if (Try_To_Send_Current_Command_To_Serial_Comm() == true)
                    {
                        if (Serial_Cmds_Mngr.Command_To_Send.Command_Is_Need_To_Wait_For_Response == false)
                        {
                            Prefrom_Operations_While_Finish_To_Send_Command("", System.Drawing.Color.PowderBlue);
                        }
                        else
                        {
                            Serial_Cmds_Mngr.Send_Command_State = Send_Command_State_Enum.Waiting_For_Command_ACK;
                            Serial_Cmds_Mngr.Command_Sent_TimeStamp = DateTime.Now;
                            // Counting at send time, not at timeout, is what the limit in
                            // Process_Waiting_For_Command_ACK_State is measured against.
                            Serial_Cmds_Mngr.Total_Retries_To_Send_Command++;
                        }
                    }
                    else
                    {
                        Notify_Error("Can't Send Command,Stop Processing", "");
                    }
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Try To Send Command,Stop Processing", Excp.Message);
            }
        }

        private static void Process_Waiting_For_Command_ACK_State()
        {
            try
            {
                // Compares the milliseconds since the last send with the command's own limit.
                // Before the limit expires nothing happens here, and the reading step may still
                // complete the command.
                if (DateTime.Now.Subtract(Serial_Cmds_Mngr.Command_Sent_TimeStamp).TotalMilliseconds >= Serial_Cmds_Mngr.Command_To_Send.Command_Max_Time_To_Wait_For_Response)
                {
                    // Retries are limited only once the device has shown it is alive. Traced: send
                    // 1 leaves the count at 1, and each timeout with the count at 5 or less
                    // resends and adds one. After send 6 the count is 6, so the next timeout
                    // raises the no-response error, which disconnects when a subscriber is
                    // attached.
                    if (Serial_Cmds_Mngr.Is_Get_Any_Data_From_Device == true)
                    {
                        if (Serial_Cmds_Mngr.Total_Retries_To_Send_Command > 5)
                        {
                            Notify_Error("No Reponse From Device Please Try To Reconnect", "");
                        }
                        else
                        {
                            Serial_Cmds_Mngr.Send_Command_State = Send_Command_State_Enum.Send_Command_To_Client;
                        }
                    }
                    else
                    {
                        // With no data ever seen, the count is cleared, so resending goes on with
                        // no limit while the device has not yet answered anything.
                        Serial_Cmds_Mngr.Total_Retries_To_Send_Command = 0;
                        Serial_Cmds_Mngr.Send_Command_State = Send_Command_State_Enum.Send_Command_To_Client;
                    }
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Waiting For Command ACK", Excp.Message);
            }
        }


        /// <summary>
        /// Detects an unsolicited logger event by a fixed five-byte header followed by at least one
        /// more byte. It strips the header, decodes the rest as text, cleans it and splits it by
        /// commas. The first three fields are read as device identifier, message type and the
        /// event's reference number. StarLink_Parser fills further fields, and a reply carrying the
        /// event's reference and a new reference of our own is sent back. Returns true only on this
        /// full path.
        /// </summary>
        private static bool Try_To_Process_Logger_Incoming_Events(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                if (Incoming_Data_Buffer.Count > 5 && Incoming_Data_Buffer[0] == 0 && Incoming_Data_Buffer[1] == 48 &&
                    Incoming_Data_Buffer[2] == 170 && Incoming_Data_Buffer[3] == 187 && Incoming_Data_Buffer[4] == 204)
                {
                    // The low-level acknowledgement goes out before any parsing, so even a logger
                    // frame that then fails to parse has been acknowledged.
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    // RemoveRange changes the caller's list. If this method later returns false,
                    // the buffer handed to the response parsers no longer has the header.
                    Incoming_Data_Buffer.RemoveRange(0, 5);
                    // The result of Encoding.Default depends on the runtime and, on .NET
                    // Framework, on the machine's code page.
                    string Raw_Logger_Message_Row_Data = Encoding.Default.GetString(Incoming_Data_Buffer.ToArray());
                    string Logger_Message = Get_Fixed_Logger_Message(Raw_Logger_Message_Row_Data);

                    // Trim runs before Split, so spaces or line ends around the whole message
                    // don't end up in the first or last field.
                    string[] Fixed_Logger_Message_Data_Array = Logger_Message.Trim().Split(',');

                    Server_Message Logger_Event = new Server_Message();

                    uint Message_Reference_Number = uint.MaxValue;

                    if (Fixed_Logger_Message_Data_Array.Length >= 3)
                    {
                        Logger_Event.Device_IMEI = Fixed_Logger_Message_Data_Array[0];
                        // Convert throws on a non-numeric or out-of-range field, and the catch
                        // then makes the method return false.
                        Logger_Event.Message_Type = Convert.ToByte(Fixed_Logger_Message_Data_Array[1]);
                        Logger_Event.Message_Reference_Number = Convert.ToUInt32(Fixed_Logger_Message_Data_Array[2]);

                        StarLink_Parser.Try_To_Parse_StarLink_Message_Recieved(Fixed_Logger_Message_Data_Array, ref Logger_Event, ref Message_Reference_Number);

                        Logger_Event.Message_Row_Data = Raw_Logger_Message_Row_Data;
                        // This runs on the worker while it already holds the queue lock.
                        // Get_Next_Refernce_Number locks the same object, which works because .NET
                        // monitors are re-entrant.
                        string Message_To_Send_To_Logger = Commands_Builder.Get_ACK_NCK_Command(Logger_Event.Device_IMEI, Get_Next_Refernce_Number(),
                                                                                                 Logger_Event.Message_Reference_Number, true);

                        Enet3_Manager.Send_Enet3_Command(Serial_Port, Message_To_Send_To_Logger, false);

                        return true;
                    }

                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Picks the transport by command type. Firmware packets go out as binary. The wait-for-DFU
        /// placeholder sends nothing but counts as sent, so the machine starts waiting for the
        /// device. Every other type sends its text. A null or empty payload returns false, which
        /// the caller turns into a fatal error.
        /// </summary>
        private static bool Try_To_Send_Current_Command_To_Serial_Comm()
        {
            try
            {
                if (Serial_Cmds_Mngr.Command_To_Send != null)
                {
                    if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE)
                    {
                        if (Serial_Cmds_Mngr.Command_To_Send.Command_Binary_Data != null &&
                            Serial_Cmds_Mngr.Command_To_Send.Command_Binary_Data.Length > 0)
                        {
                            return Enet3_Manager.Send_Enet3_Binary_Command(Serial_Port, Serial_Cmds_Mngr.Command_To_Send.Command_Binary_Data, false);
                        }
                    }
                    else if (Serial_Cmds_Mngr.Command_To_Send.Command_Type == Messages_Types_Enum.WAIT_FOR_FINISH_DFU_PROCESS_FAKE_COMMAD)
                    {
                        return true;
                    }
                    else
                    {
                        if (Serial_Cmds_Mngr.Command_To_Send.Command_Data != null &&
                            Serial_Cmds_Mngr.Command_To_Send.Command_Data != "")
                        {
                            return Enet3_Manager.Send_Enet3_Command(Serial_Port, Serial_Cmds_Mngr.Command_To_Send.Command_Data, false);
                        }
                    }
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Real Sending Command", Excp.Message);
            }

            return false;
        }


        /// <summary>
        /// Completes a read-parameter command. The reply's first field must be "3" and its second
        /// is the parameter ID; the third, when present and non-empty, is the value. The frame is
        /// acknowledged before the ID is compared, so a reply for another parameter is still
        /// acknowledged but leaves the command waiting, to be resent after its timeout.
        /// </summary>
        private static void Try_To_Process_Load_Parameter_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                List<string> Fixed_Message_Data_List = Global_Functions.Get_Fixed_Data_List(Incoming_Data_Buffer, false);

                if (Fixed_Message_Data_List != null && Fixed_Message_Data_List.Count >= 2 && Fixed_Message_Data_List[0] == "3")
                {
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    Parameter_Request_Message Results = new Parameter_Request_Message();

                    Results.Parameter_ID = Convert.ToUInt16(Fixed_Message_Data_List[1]);

                    if (Fixed_Message_Data_List.Count >= 3 && Fixed_Message_Data_List[2] != null && Fixed_Message_Data_List[2] != "")
                    {
                        Results.Parameter_Value = Fixed_Message_Data_List[2];
                    }

                    if (Results.Parameter_ID == Serial_Cmds_Mngr.Command_To_Send.Command_Parameter_ID)
                    {
                        Prefrom_Operations_While_Finish_To_Send_Command(Results.ToString(), System.Drawing.Color.Yellow);
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Completes a version request from a reply whose first field is "1" and which has at least
        /// six fields. Fields 1 and 2 form the software version and fields 3 and 4 the hardware
        /// version, so fields "1","2","7","3","0","15" give "2.7", "3.0" and a bitmask of 15.
        /// Fields 6 to 9, when present, add the MAC address, modem version, SIM number and hardware
        /// type. No reference or ID is compared.
        /// </summary>
        private static bool Try_To_Process_Version_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                List<string> Fixed_Message_Data_List = Global_Functions.Get_Fixed_Data_List(Incoming_Data_Buffer, false);
                if (Fixed_Message_Data_List != null && Fixed_Message_Data_List.Count >= 6 && Fixed_Message_Data_List[0] == "1")
                {
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    Devie_Version_Message Results = new Devie_Version_Message();

                    Results.Software_Version = Fixed_Message_Data_List[1] + "." + Fixed_Message_Data_List[2];
                    Results.Hardware_Version = Fixed_Message_Data_List[3] + "." + Fixed_Message_Data_List[4];
                    Results.Active_Modules_And_Applications_BitMask = Convert.ToUInt32(Fixed_Message_Data_List[5]);

                    if (Fixed_Message_Data_List.Count >= 7)
                    {
                        Results.Device_MAC_Address = Fixed_Message_Data_List[6];
                    }
                    if (Fixed_Message_Data_List.Count >= 8)
                    {
                        Results.Modem_Version = Fixed_Message_Data_List[7];
                    }
                    if (Fixed_Message_Data_List.Count >= 9)
                    {
                        Results.SIM_Card_Number = Fixed_Message_Data_List[8];
                    }
                    if (Fixed_Message_Data_List.Count >= 10)
                    {
                        Results.Device_Hardware_Type = Convert.ToByte(Fixed_Message_Data_List[9]);
                    }

                    Prefrom_Operations_While_Finish_To_Send_Command(Results.ToString(), System.Drawing.Color.Orange);
                }
            }
            catch
            { }
            return false;
        }


        /// <summary>
        /// Parses the same reply layout as Try_To_Process_Version_Response to end the DFU wait
        /// placeholder, but sends no acknowledgement back. If no such reply arrives in time, the
        /// placeholder is "resent", which only restarts the wait because nothing goes out, and the
        /// same retry counting applies.
        /// </summary>
        private static bool Try_To_Process_Finish_Firmware_Update_Message_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                List<string> Fixed_Message_Data_List = Global_Functions.Get_Fixed_Data_List(Incoming_Data_Buffer, false);
                if (Fixed_Message_Data_List != null && Fixed_Message_Data_List.Count >= 6 && Fixed_Message_Data_List[0] == "1")
                {
                    Devie_Version_Message Results = new Devie_Version_Message();

                    Results.Software_Version = Fixed_Message_Data_List[1] + "." + Fixed_Message_Data_List[2];
                    Results.Hardware_Version = Fixed_Message_Data_List[3] + "." + Fixed_Message_Data_List[4];
                    Results.Active_Modules_And_Applications_BitMask = Convert.ToUInt32(Fixed_Message_Data_List[5]);

                    if (Fixed_Message_Data_List.Count >= 7)
                    {
                        Results.Device_MAC_Address = Fixed_Message_Data_List[6];
                    }
                    if (Fixed_Message_Data_List.Count >= 8)
                    {
                        Results.Modem_Version = Fixed_Message_Data_List[7];
                    }
                    if (Fixed_Message_Data_List.Count >= 9)
                    {
                        Results.SIM_Card_Number = Fixed_Message_Data_List[8];
                    }
                    if (Fixed_Message_Data_List.Count >= 10)
                    {
                        Results.Device_Hardware_Type = Convert.ToByte(Fixed_Message_Data_List[9]);
                    }

                    Prefrom_Operations_While_Finish_To_Send_Command(Results.ToString(), System.Drawing.Color.Orange);
                }

            }
            catch
            { }
            return false;
        }


        /// <summary>
        /// Completes a save-parameter command from a reply whose first field is "4", second a
        /// status byte and third the parameter ID. The status is turned into text for the
        /// notification. Any status, including a rejection, finishes the command as long as the ID
        /// matches.
        /// </summary>
        private static bool Try_To_Process_Save_Parameter_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                List<string> Fixed_Message_Data_List = Global_Functions.Get_Fixed_Data_List(Incoming_Data_Buffer, false);

                if (Fixed_Message_Data_List != null && Fixed_Message_Data_List.Count >= 3 && Fixed_Message_Data_List[0] == "4")
                {
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    byte Command_Response_Status = Convert.ToByte(Fixed_Message_Data_List[1]);
                    UInt16 Parameter_ID = Convert.ToUInt16(Fixed_Message_Data_List[2]);

                    if (Parameter_ID == Serial_Cmds_Mngr.Command_To_Send.Command_Parameter_ID)
                    {
                        Prefrom_Operations_While_Finish_To_Send_Command(Global_Functions.Get_Response_Command_Status_Description(Command_Response_Status),
                                                                        System.Drawing.Color.LimeGreen);
                    }
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Matches only a frame of exactly the two bytes 0xFF 0xFF. Anything else, including longer
        /// frames that start with them, is ignored, and nothing is sent back.
        /// </summary>
        private static bool Try_To_Process_Simple_ACK_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                if (Incoming_Data_Buffer != null && Incoming_Data_Buffer.Count == 2 &&
                    Incoming_Data_Buffer[0] == 0xFF && Incoming_Data_Buffer[1] == 0xFF)
                {
                    Prefrom_Operations_While_Finish_To_Send_Command("", System.Drawing.Color.Orchid);
                }
            }
            catch { }


            return false;
        }

        /// <summary>
        /// Generic completion for commands answered by reference number: first field "2", second
        /// the echoed reference, third a status byte. Only an echo of the in-flight command's
        /// reference finishes it. A second reply to a resent command that arrives after the queue
        /// has moved on is acknowledged but changes nothing.
        /// </summary>
        private static bool Try_To_Process_Regular_ACK_Or_NCK_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                List<string> Fixed_Message_Data_List = Global_Functions.Get_Fixed_Data_List(Incoming_Data_Buffer, false);

                if (Fixed_Message_Data_List != null && Fixed_Message_Data_List.Count >= 3 && Fixed_Message_Data_List[0] == "2")
                {
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    UInt32 Command_Response_Ref_Number = Convert.ToUInt32(Fixed_Message_Data_List[1]);
                    Byte Command_Response_Status = Convert.ToByte(Fixed_Message_Data_List[2]);

                    if (Command_Response_Ref_Number == Serial_Cmds_Mngr.Command_To_Send.Command_Ref_Number)
                    {
                        Prefrom_Operations_While_Finish_To_Send_Command(Global_Functions.Get_Response_Command_Status_Description(Command_Response_Status),
                                                                        System.Drawing.Color.LightSteelBlue);
                    }
                }
            }
            catch
            { }

            return false;
        }


        /// <summary>
        /// Reads the raw frame instead of text fields: byte 5 must be 2, and byte 6 is the packet
        /// result code. Success finishes the packet. A CRC failure or an external-memory write
        /// failure does nothing further, so the packet times out and is sent again under the retry
        /// rules. Every other failure raises an error notification, which disconnects when a
        /// subscriber is attached.
        /// </summary>
        private static bool Try_To_Process_Firmware_Packet_Response(List<byte> Incoming_Data_Buffer)
        {
            try
            {
                if (Incoming_Data_Buffer != null && Incoming_Data_Buffer.Count >= 7 && Incoming_Data_Buffer[5] == 2)
                {
                    Enet3_Manager.Send_Ack_Or_Nck(Serial_Port, true);

                    // The cast accepts any byte value, including values with no named member;
                    // those fall into the error branch.
                    Save_DFU_Packet_Result_Enum Packet_Result = (Save_DFU_Packet_Result_Enum)Incoming_Data_Buffer[6];
                    string Notification = Global_Functions.Get_Save_DFU_Packet_Response_Command_Status_Description(Packet_Result);

                    if (Packet_Result == Save_DFU_Packet_Result_Enum.SUCCSESS_SAVE_PACKET)
                    {
                        Prefrom_Operations_While_Finish_To_Send_Command(Notification, System.Drawing.Color.DeepSkyBlue);
                    }
                    else if (Packet_Result != Save_DFU_Packet_Result_Enum.DFU_ERROR_INVALID_PACKET_CRC &&
                             Packet_Result != Save_DFU_Packet_Result_Enum.DFU_ERROR_ON_WRITING_PACKET_TO_EXTERNAL_MEMORY)
                    {
                        Notify_New_Event(Serial_Cmds_Mngr.Command_To_Send.Command_Description,
                                         Notification,
                                         System.Drawing.Color.Red,
                                         true,
                                         false);
                    }
                }
            }
            catch
            { }

            return false;
        }


        /// <summary>
        /// Shared completion step for every parser. It advances Current_Command_Position. When the
        /// position passes the last entry, it sends the final notification with the
        /// session-finished flag and resets the queue. Otherwise it reports this command and loads
        /// the next one. With three queued commands, finishing the one at position 2 moves the
        /// position to 3, which ends the session.
        /// </summary>
        private static void Prefrom_Operations_While_Finish_To_Send_Command(string Command_Result_Value, System.Drawing.Color Command_Color)
        {
            try
            {
                string Current_Command_Description = Serial_Cmds_Mngr.Command_To_Send.Command_Description;

                if ((++Serial_Cmds_Mngr.Current_Command_Position) >= Serial_Cmds_Mngr.Commands_List.Count)
                {
                    Notify_New_Event(Current_Command_Description, Command_Result_Value, Command_Color, false, true);
                    // The final notification is built before Reset, so its progress value comes
                    // from the queue before it is cleared.
                    Serial_Cmds_Mngr.Reset();
                }
                else
                {
                    Notify_New_Event(Current_Command_Description, Command_Result_Value, Command_Color, false, false);

                    // The next command goes straight to the sending state, skipping the search
                    // step, and is sent on the worker's next pass.
                    Serial_Cmds_Mngr.Command_To_Send = Serial_Cmds_Mngr.Commands_List[Serial_Cmds_Mngr.Current_Command_Position];
                    Serial_Cmds_Mngr.Send_Command_State = Send_Command_State_Enum.Send_Command_To_Client;
                    Serial_Cmds_Mngr.Total_Retries_To_Send_Command = 0;
                }
            }
            catch (Exception Excp)
            {
                Notify_Error("Error While Finish To Process Command", Excp.Message);
            }
        }


        /// <summary>
        /// Waits at most 1 ms for the worker to finish on its own, then aborts it. Any exception
        /// from either call is ignored, and the field is cleared in every case.
        /// </summary>
        private static void Kill_Processing_Thread()
        {
            try
            {
                if (Main_Process_Thread != null)
                {
                    Main_Process_Thread.Join(1);
                    Main_Process_Thread.Abort();
                }
            }
            catch
            { }

            Main_Process_Thread = null;
        }

        /// <summary>
        /// The order matters. Clearing the status first lets the loop end at its next check. The
        /// queue reset waits on the lock, so it never lands in the middle of a pass. The thread is
        /// stopped last. Every exception is swallowed, so callers never see one from here.
        /// </summary>
        private static void Prefrom_Disconnect_Operations()
        {
            try
            {
                Serial_Communication_Status = Serial_Communication_Status.Communication_Not_Active;
                Serial_Port.Close();
                lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Reset();
                Kill_Processing_Thread();
            }
            catch
            { }
        }


        /// <summary>
        /// Every error is reported in red with the error flag set, so through Notify_New_Event it
        /// also disconnects.
        /// </summary>
        private static void Notify_Error(string Error_Description, string Error_Value)
        {
            Notify_New_Event(Error_Description, Error_Value, System.Drawing.Color.Red, true, false);
        }

        /// <summary>
        /// Builds the notification with the queue's current progress percentage and calls the
        /// subscribers synchronously. The disconnect for errors sits inside the subscriber check,
        /// so with no subscriber an error leaves the connection as it is.
        /// </summary>
        private static void Notify_New_Event(string Notification_Description, string Notification_Value, System.Drawing.Color Notification_Color, bool Is_Error_Notification, bool Is_Finish_To_Process_All_Session)
        {
            if (On_Communication_Notification != null)
            {
                Serial_Communication_Notification New_Notification = new Serial_Communication_Notification(Notification_Description,
                                                                                                            Notification_Value,
                                                                                                            Serial_Cmds_Mngr.Get_Progress_Percentage(),
                                                                                                            Notification_Color,
                                                                                                            Is_Error_Notification,
                                                                                                            Is_Finish_To_Process_All_Session);

                On_Communication_Notification(New_Notification);
                if (Is_Error_Notification == true)
                {
                    Prefrom_Disconnect_Operations();
                }
            }
        }

        #endregion


        #region ...{ Public Methods } - Commands Functions...

        /// <summary>
        /// Each Add method follows one pattern. It takes a reference number, builds the command
        /// text with the fixed identifier "123456789", and appends a Cmd_Object under the queue
        /// lock so the worker never sees the list mid-change. A null or empty text, or any
        /// exception, returns false without queuing, but the reference number has already been
        /// used. Before Init, it returns false.
        /// </summary>
        public static bool Add_Save_Parameter_In_Device_Message(UInt16 Parameter_ID, string Parameter_Value)
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Save_Parameter_In_Device_Command("123456789", Message_Reference_Number, Parameter_ID, Parameter_Value);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.SAVE_PARAMETER_MESSAGE, string.Format("Save Parameter {0} In Device", Parameter_ID), New_Message, Message_Reference_Number,
                                                           Parameter_ID, null, 1500, true));

                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Queued as a parameter request, so its reply goes to
        /// Try_To_Process_Load_Parameter_Response, which matches on this Parameter_ID.
        /// </summary>
        public static bool Add_Read_Parameter_From_Device_Message(UInt16 Parameter_ID)
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Read_Parameter_From_Device_Command("123456789", Message_Reference_Number, Parameter_ID);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.PARAMETER_REQUEST_MESSAGE, string.Format("Read Parameter {0} From Device", Parameter_ID), New_Message, Message_Reference_Number,
                                                           Parameter_ID, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Its type has no dedicated parser. The reference-number reply handled by
        /// Try_To_Process_Regular_ACK_Or_NCK_Response finishes it.
        /// </summary>
        public static bool Add_Delete_Parking_DB_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Delete_Parking_DB_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.DELETE_PARKING_DB_MESSAGE, "Delete Parking DB From Devie", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Finished like the parking-database command, by a reply echoing its reference number.
        /// </summary>
        public static bool Add_Turn_Off_Device_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Turn_Off_Device_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.TURN_OFF_DEVICE_MESSAGE, "Turn Off The Device", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Also finished by a reply echoing its reference number.
        /// </summary>
        public static bool Add_Request_Device_Location_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Request_Device_Location_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.REQUEST_DEVICE_LOCATION_MESSAGE, "Send Request To Device To Force Sending Device Location", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Finished by Try_To_Process_Version_Response, which checks only the reply layout, not the
        /// reference number.
        /// </summary>
        public static bool Add_Read_Version_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Read_Version_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.DEVICE_VERSION_MESSAGE, "Reading Version From Device", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        /// <summary>
        /// Finished by a bare 0xFF 0xFF reply, the same as the logger erase command below.
        /// </summary>
        public static bool Add_Force_Save_Device_Settings_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Force_Saving_Device_Settings_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.FORCE_SAVING_NEW_DEVICE_SETTINGS, "Saving New Settings In Device", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;

        }

        /// <summary>
        /// Built by Get_Erase_Logger_Command and queued under the delete-logger type, so like the
        /// force-save command it completes on a bare two-byte reply.
        /// </summary>
        public static bool Add_Special_Command_To_Delete_Logger_Message()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();
                    string New_Message = Commands_Builder.Get_Erase_Logger_Command("123456789", Message_Reference_Number);

                    if (New_Message != null && New_Message != "")
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.SPECIAL_COMMAND_TO_DELETE_LOGGER, "Reset EEPROM", New_Message, Message_Reference_Number, 0, null, 1500, true));
                        return true;
                    }
                }
                catch
                { }
            }
            return false;

        }



        /// <summary>
        /// Queues a placeholder with empty text. Sending it sends nothing, and it completes when
        /// Try_To_Process_Finish_Firmware_Update_Message_Response sees a version-style reply. It
        /// passes 30000 in the argument position where the text commands pass 1500. There is no
        /// builder result to check, so it returns true once the command is queued.
        /// </summary>
        public static bool Add_Fake_Message_To_Wait_For_Finish_DFU()
        {
            if (Serial_Cmds_Mngr != null)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();

                    lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.WAIT_FOR_FINISH_DFU_PROCESS_FAKE_COMMAD, "Waiting For Finish To Preform Firmware Update",
                                                                      "", Message_Reference_Number, 0, null, 30000, true));

                    return true;
                }
                catch
                { }
            }
            return false;

        }


        /// <summary>
        /// Rejects a null or empty payload before taking a reference number. The payload goes out
        /// as binary, and PacketID appears only in the description. Hardware validation packets
        /// pass 10000, and all other packets 5000, in the argument where the text commands pass
        /// 1500.
        /// </summary>
        public static bool Add_Send_Firmware_Packet_Message(byte[] Command_Data, int PacketID, DFU_Packet_Type_Enum Packet_Type)
        {
            if (Serial_Cmds_Mngr != null && Command_Data != null && Command_Data.Length > 0)
            {
                try
                {
                    uint Message_Reference_Number = Get_Next_Refernce_Number();

                    if (Packet_Type == DFU_Packet_Type_Enum.HARDWARE_VALIDATION_PACKET_TYPE)
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE, string.Format("Saving Firmware Packet #{0} In Device ", PacketID),
                                                                      "", Message_Reference_Number, 0, Command_Data, 10000, true));
                    }
                    else
                    {
                        lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Commands_List.Add(new Cmd_Object(Messages_Types_Enum.FIRMWARE_PACKET_MESSAGE, string.Format("Saving Firmware Packet #{0} In Device ", PacketID),
                                                                      "", Message_Reference_Number, 0, Command_Data, 5000, true));
                    }
                        return true;
                }
                catch
                { }
            }
            return false;

        }

        #endregion


        #region ...{ Helpers } - Handling Coomands Functions...


        /// <summary>
        /// Returns the current number and advances the counter. For example, 999999999 is returned
        /// and the next call gives 1, so 0 is never used. The lock keeps calls from the UI thread
        /// and the worker thread from taking the same number.
        /// </summary>
        private static uint Get_Next_Refernce_Number()
        {
            lock (Serial_Cmds_Mngr)
            {
                uint Next_Refernce_Number_To_Send = Command_Refernce_Number;

                if ((++Command_Refernce_Number) > 999999999)
                {
                    Command_Refernce_Number = 1;
                }

                return Next_Refernce_Number_To_Send;
            }
        }


        /// <summary>
        /// Strips the first "$SLU" and the "*" together with the two characters after it, so
        /// "$SLUabc,1,7*3F" becomes "abc,1,7". If a marker is missing, IndexOf gives -1 and Remove
        /// throws; the catch then returns the text with whatever was already removed.
        /// </summary>
        private static string Get_Fixed_Logger_Message(string Original_Message)
        {
            try
            {
                Original_Message = Original_Message.Remove(Original_Message.IndexOf("$SLU"), 4);
                Original_Message = Original_Message.Remove(Original_Message.IndexOf("*"), 3);
            }
            catch
            { }

            return Original_Message;
        }

        /// <summary>
        /// Clears the queue from the UI thread. The lock makes it wait until the worker's current
        /// pass is over, so no pass sees a half-reset queue.
        /// </summary>
        public static void Reset_Commands_To_Send()
        {
            if (Serial_Cmds_Mngr != null)
            {
                lock (Serial_Cmds_Mngr) Serial_Cmds_Mngr.Reset();
            }
        }

        /// <summary>
        /// Gives the length of the whole list, including commands already finished in this session,
        /// because completion only moves the position forward. Returns 0 before Init.
        /// </summary>
        public static int Get_Total_Commands_To_Send()
        {
            if (Serial_Cmds_Mngr != null)
            {
                return Serial_Cmds_Mngr.Commands_List.Count;
            }
            return 0;
        }

        #endregion

    }
}
