/*
 * Windows Forms front end that turns the operator's chosen operations and loaded files into a list
 * of device commands for Serial_Communication_Manager, runs them over the chosen serial port, and
 * logs the progress. On_Load sets up the settings, the manager and the notification queue, then
 * subscribes to the manager's notifications. Start builds the commands, connects and starts
 * Refresh_Data_Timer. The subscribed handler only enqueues notifications; each timer tick redraws
 * the LEDs from Enet3_Manager counters and drains the queue into the grid and progress bar. An
 * error or finish notification ends the session through
 * Prefrom_Operations_While_Finish_To_Process_Session, and Set_GUI switches which controls are
 * enabled for each state.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Shadow_Programmer
{
    public class Form1 : Form
    {
        
        //
        // Application Version Definitions
        //
        const int MAJOR_VERSION = 2;
        /// <summary>
        /// With MAJOR_VERSION these form the window title in On_Load; the values 2, 0, 0 give
        /// "Shadow Programmer Version 2.0.0".
        /// </summary>
        const int MINOR_VERSION = 0;
        const int BUILD_VERSION = 0;

        /// <summary>
        /// Written by the notification handler and emptied by the timer tick. It stays null until
        /// On_Load creates it, which is why Process_New_Notification_Recieved checks for null.
        /// </summary>
        System.Collections.Generic.Queue<Serial_Communication_Notification> Serial_Comm_Notifications_Queue;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer Refresh_Data_Timer;
        private System.Windows.Forms.ToolStripStatusLabel Session_Status_Label;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripComboBox Comm_Ports_ComboBox;
        private System.Windows.Forms.ToolStripMenuItem Start_Session_Button;
        private System.Windows.Forms.ToolStripMenuItem Stop_Session_Button;
        private System.Windows.Forms.Panel Led_TX;
        private System.Windows.Forms.Panel Led_RX;
        private System.Windows.Forms.ImageList Image_List;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox Operations_GroupBox;
        private System.Windows.Forms.CheckBox Turn_Off_Device_CheckBox;
        private System.Windows.Forms.TextBox Settings_File_Result_TextBox;
        private System.Windows.Forms.Button Choose_Settings_Button;
        private System.Windows.Forms.CheckBox Programm_Settings_CheckBox;
        private System.Windows.Forms.TextBox Firmware_File_Result_TextBox;
        private System.Windows.Forms.Button Choose_Firmware_Button;
        private System.Windows.Forms.CheckBox Programm_Firmware_CheckBox;
        private System.Windows.Forms.GroupBox Operation_Status_GroupBox;
        private System.Windows.Forms.DataGridView Operation_Status_Grid;
        private System.Windows.Forms.OpenFileDialog OpenAFileDlg;
        private System.Windows.Forms.CheckBox Auto_Scroll_CheckBox;
        private System.Windows.Forms.CheckBox Read_Device_Settings_CheckBox;
        private System.Windows.Forms.CheckBox Delete_Parking_DB_CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.CheckBox Read_Device_Version_CheckBox;
        private System.Windows.Forms.CheckBox Prefrom_Hardware_Validation_CheckBox;
        private System.Windows.Forms.CheckBox Force_Server_Connection_CheckBox;

        public Form1()
        {
			InitializeComponent();
        }
        
        /// <summary>
        /// Only enqueues, leaving every control update to the timer tick that drains the queue.
        /// </summary>
        void On_New_Notification_Recieved_From_Serial_Comm(Serial_Communication_Notification Notification)
        {
            Serial_Comm_Notifications_Queue.Enqueue(Notification);
        }

        /// <summary>
        /// Order matters: the queue is created before the handler is subscribed, so no notification
        /// arrives while it is still null. Set_GUI runs last so the startup defaults override
        /// whatever the designer set.
        /// </summary>
        private void On_Load(object sender, EventArgs e)
        {
            GetAvailableComPorts();

            AppSettings.Init();

            Serial_Communication_Manager.Init();

            Serial_Comm_Notifications_Queue = new System.Collections.Generic.Queue<Serial_Communication_Notification>();

            Serial_Communication_Manager.On_Communication_Notification += On_New_Notification_Recieved_From_Serial_Comm;
            
            Text = string.Format("Shadow Programmer Version {0}.{1}.{2}", MAJOR_VERSION, MINOR_VERSION, BUILD_VERSION);
            
            Set_GUI(Set_GUI_Options_Enum.Set_GUI_For_StartUp);
        }

        #region Button Click Event Functions
        /// <summary>
        /// Cancelling the dialog leaves the current firmware choice unchanged. A file that
        /// AppSettings rejects clears the name and unchecks and disables Program Firmware, so a bad
        /// file can't be programmed.
        /// </summary>
        private void Choose_Firmware_Button_Click(object sender, EventArgs e)
        {
            OpenAFileDlg.Title = "Open File To Burn";
            OpenAFileDlg.DefaultExt = "ZIP";
            OpenAFileDlg.Filter = "Data To Burn File(*.ZIP)|*.ZIP";
            OpenAFileDlg.FileName = "*.ZIP";
            DialogResult Result = OpenAFileDlg.ShowDialog();

            if (Result == DialogResult.OK)
            {
                // The hardware-validation checkbox is read only here, when a file is chosen.
                // Changing it afterwards has no effect until a firmware file is chosen again.
                if (AppSettings.Update_DFU_File(OpenAFileDlg.FileName, Prefrom_Hardware_Validation_CheckBox.Checked))
                {
                    Firmware_File_Result_TextBox.Text = Path.GetFileName(OpenAFileDlg.FileName);
                    Programm_Firmware_CheckBox.Checked = true;
                    Programm_Firmware_CheckBox.Enabled = true;
                }
                else
                {
                    Firmware_File_Result_TextBox.Text = "";
                    Programm_Firmware_CheckBox.Checked = false;
                    Programm_Firmware_CheckBox.Enabled = false;
                    Show_Tool_Tip_Message("Invalid Firmware File File Can't Process", true);
                }
            }
        }

        /// <summary>
        /// Same pattern as the firmware picker for INI files. A good file also checks and enables
        /// Read Device Settings, but a rejected file leaves that box as it was.
        /// </summary>
        private void Choose_Settings_Button_Click(object sender, EventArgs e)
        {
            OpenAFileDlg.Title = "Open Settings File";
            OpenAFileDlg.DefaultExt = "INI";
            OpenAFileDlg.Filter = "Settings File(*.INI)|*.INI";
            OpenAFileDlg.FileName = "*.INI";
            DialogResult Result = OpenAFileDlg.ShowDialog();

            if (Result == DialogResult.OK)
            {
                if (AppSettings.Update_Settings_File(OpenAFileDlg.FileName))
                {
                    Settings_File_Result_TextBox.Text = Path.GetFileName(OpenAFileDlg.FileName);

                    Programm_Settings_CheckBox.Checked = true;

                    Programm_Settings_CheckBox.Enabled = true;

                    Read_Device_Settings_CheckBox.Checked = true;

                    Read_Device_Settings_CheckBox.Enabled = true;
                }
                else
                {
                    Settings_File_Result_TextBox.Text = "";
                    Programm_Settings_CheckBox.Checked = false;
                    Programm_Settings_CheckBox.Enabled = false;
                    Show_Tool_Tip_Message("Invalid Settings File File Can't Process", true);
                }
            }
        }

        /// <summary>
        /// Commands are built before connecting, so nothing is opened when no operation is chosen.
        /// The error count and the active GUI are only set after the port connects. The timer starts
        /// either way, so the error a failed connect queued is shown and does not end the next session.
        /// </summary>
        private void Start_Session_Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (Build_Session_Commands())
                {
                    if (Serial_Communication_Manager.Connect(Comm_Ports_ComboBox.Text))
                    {
                        Enet3_Manager.Total_Comm_Error_Count = 0;

                        Set_GUI(Set_GUI_Options_Enum.Set_GUI_For_Session_Active);
                    }

                    Refresh_Data_Timer.Start();
                }
                else
                {
                    // Reached when Build_Session_Commands queued nothing; it reuses the
                    // end-of-session path to show the message as a red popup.
                    Prefrom_Operations_While_Finish_To_Process_Session("Please Choose Any Operation To Prefrom", false);
                }
            }
            catch (Exception ex)
            {
                Prefrom_Operations_While_Finish_To_Process_Session("Have An Error On Tester Process Timer " + ex.Message, false);
            }
        }

        /// <summary>
        /// Ends the session with an empty message, so no popup is shown. The error count is cleared
        /// so the next session starts from zero.
        /// </summary>
        private void Stop_Session_Button_Click(object sender, EventArgs e)
        {
            Enet3_Manager.Total_Comm_Error_Count = 0;

            Prefrom_Operations_While_Finish_To_Process_Session("", true);
        }

        /// <summary>
        /// The designer sets the interval to 1 ms, so ticks come as often as the Windows Forms
        /// timer allows. Any exception from either step ends the session with a red popup.
        /// </summary>
        private void On_Refresh_Data_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                Process_Leds();

                Process_New_Notification_Recieved();
            }
            catch (Exception ex)
            {
                Prefrom_Operations_While_Finish_To_Process_Session("Have An Error On Tester Process Timer " + ex.Message, false);
            }
        }

        #endregion Button Click Event Functions

        /// <summary>
        /// LED_RX_ON_TIMER and LED_TX_ON_TIMER count ticks: each tick decrements a positive value,
        /// and the LED stays lit only while the result is still positive. A value of 3 gives lit,
        /// lit, then gray, after which the LED is skipped; a value of 1 turns it gray on the first
        /// tick.
        /// </summary>
        void Process_Leds()
        {
            Session_Status_Label.Text = "Status: Active Total Comm Errors (" + Enet3_Manager.Total_Comm_Error_Count.ToString() + ")";

            if (Enet3_Manager.LED_RX_ON_TIMER > 0)
            {
                Enet3_Manager.LED_RX_ON_TIMER--;

                if (Enet3_Manager.LED_RX_ON_TIMER > 0)
                {
                    Led_RX.BackColor = Color.LimeGreen;
                }
                else
                {
                    Led_RX.BackColor = Color.Gray;
                }
            }

            if (Enet3_Manager.LED_TX_ON_TIMER > 0)
            {
                Enet3_Manager.LED_TX_ON_TIMER--;

                if (Enet3_Manager.LED_TX_ON_TIMER > 0)
                {
                    Led_TX.BackColor = Color.Orange;
                }
                else
                {
                    Led_TX.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Drains every queued notification in one tick. Each one sets the progress bar and adds a
        /// log row; an error notification ends the session with its description in red, and a
        /// finish notification ends it with a blue success message. The loop does not break after a
        /// stop, so notifications still queued are also logged.
        /// </summary>
        void Process_New_Notification_Recieved()
        {
            try
            {
                if (Serial_Comm_Notifications_Queue != null && Serial_Comm_Notifications_Queue.Count > 0)
                {
                    while (Serial_Comm_Notifications_Queue.Count > 0)
                    {
                        Serial_Communication_Notification Notification = Serial_Comm_Notifications_Queue.Dequeue();

                        if (Notification != null)
                        {
                            //
                            // Update Progress Bar
                            //
                            Progress.Visible = true;

                            // With the designer's default range of 0 to 100, a percentage outside
                            // it makes ProgressBar.Value throw; the catch below then ends the
                            // session.
                            Progress.Value = Notification.Notification_Progress_Percentage;

                            //
                            // Add Perfromed Operation To GUI
                            //
                            Add_Operation_To_GUI(Notification.Notification_Description, Notification.Notification_Value, Notification.Notification_Color);

                            //
                            // Handle Stop Conditions
                            //
                            if (Notification.Is_Error_Notification)
                            {
                                Prefrom_Operations_While_Finish_To_Process_Session(Notification.Notification_Description, false);
                            }
                            else if (Notification.Is_Finish_To_Process_All_Session)
                            {
                                Prefrom_Operations_While_Finish_To_Process_Session("Succsessfully Finish To Send All Commands To Device", true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Prefrom_Operations_While_Finish_To_Process_Session("Have An Error On Tester Process Timer " + ex.Message, false);
            }
        }
        
        /// <summary>
        /// Rows.Add returns the new row's index, whose three cells take time, description and
        /// value. The selection colours are set to match the row's own colour and the grid
        /// background, so a selected row looks no different.
        /// </summary>
        private void Add_Operation_To_GUI(string Description, string Value, Color RowColor)
        {
            int RowIndex = Operation_Status_Grid.Rows.Add();

            Operation_Status_Grid.Rows[RowIndex].Cells[0].Value = Global_Functions.Get_Current_Time_As_String();
            Operation_Status_Grid.Rows[RowIndex].Cells[1].Value = Description;
            Operation_Status_Grid.Rows[RowIndex].Cells[2].Value = Value;
            Operation_Status_Grid.Rows[RowIndex].DefaultCellStyle.ForeColor = RowColor;
            Operation_Status_Grid.Rows[RowIndex].DefaultCellStyle.SelectionForeColor = RowColor;
            Operation_Status_Grid.Rows[RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);

            if (Auto_Scroll_CheckBox.Checked)
            {
                // Making the first cell of the last row current scrolls that row into view.
                Operation_Status_Grid.CurrentCell = Operation_Status_Grid.Rows[Operation_Status_Grid.RowCount - 1].Cells[0];
            }
        }

        /// <summary>
        /// Common end of every session, whether it succeeded, failed or was stopped: disconnect,
        /// stop the tick, and restore the idle controls. Success messages appear in blue and others
        /// in red; an empty message shows nothing. All exceptions are swallowed, so it can be
        /// called from the catch blocks without throwing again.
        /// </summary>
        void Prefrom_Operations_While_Finish_To_Process_Session(string Message, bool Is_Finish_Succssessfully)
        {
            try
            {
                Serial_Communication_Manager.Disconnect();

                Refresh_Data_Timer.Stop();

                Set_GUI(Set_GUI_Options_Enum.Set_GUI_For_Session_Not_Active);

                if (Is_Finish_Succssessfully)
                {
                    if (!string.IsNullOrEmpty(Message))
                    {
                        Show_Tool_Tip_Message(Message, false);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(Message))
                    {
                        Show_Tool_Tip_Message(Message, true);
                    }
                }
            }
            catch
            {
            }
        }
    
        /// <summary>
        /// Every mode first grays both LEDs and hides and zeroes the progress bar. StartUp resets
        /// all choices to defaults, Session_Not_Active re-enables inputs according to what
        /// AppSettings holds, and Session_Active locks every input while commands run.
        /// </summary>
        private void Set_GUI(Set_GUI_Options_Enum GUI_Option)
        {
            Led_RX.BackColor = Color.Gray;
            Led_TX.BackColor = Color.Gray;

            Progress.Visible = false;

            Progress.Value = 0;

            if (GUI_Option == Set_GUI_Options_Enum.Set_GUI_For_StartUp)
            {
                Comm_Ports_ComboBox.Enabled = true;

                Start_Session_Button.Enabled = true;

                Stop_Session_Button.Enabled = false;

                Choose_Firmware_Button.Enabled = true;

                Choose_Settings_Button.Enabled = true;

                // Startup clears every operation except Read Device Version and Force Sending GPS
                // Data, which start checked, and disables the options that need a loaded file.
                Programm_Firmware_CheckBox.Checked = false;

                Programm_Settings_CheckBox.Checked = false;

                Read_Device_Settings_CheckBox.Checked = false;

                Delete_Parking_DB_CheckBox.Checked = false;

                Read_Device_Version_CheckBox.Checked = true;

                Force_Server_Connection_CheckBox.Checked = true;

                Turn_Off_Device_CheckBox.Checked = false;

                Programm_Firmware_CheckBox.Enabled = false;

                Programm_Settings_CheckBox.Enabled = false;

                Read_Device_Settings_CheckBox.Enabled = false;

                Turn_Off_Device_CheckBox.Enabled = false;

                Firmware_File_Result_TextBox.Text = "";

                Settings_File_Result_TextBox.Text = "";

                Session_Status_Label.Text = "Status: Not Active";

                // Only startup and session start clear the grid, so the log from the last session
                // stays visible after it ends.
                Operation_Status_Grid.Rows.Clear();
            }
            else if (GUI_Option == Set_GUI_Options_Enum.Set_GUI_For_Session_Not_Active)
            {
                Comm_Ports_ComboBox.Enabled = true;

                Start_Session_Button.Enabled = true;

                Stop_Session_Button.Enabled = false;

                Choose_Firmware_Button.Enabled = true;

                Choose_Settings_Button.Enabled = true;

                // Enablement follows AppSettings validity flags rather than the textboxes, so a
                // file loaded before a session stays usable afterwards.
                Programm_Firmware_CheckBox.Enabled = AppSettings.Programmer_Data.Is_Have_Valid_Firmware;

                Programm_Settings_CheckBox.Enabled = AppSettings.Programmer_Data.Is_Have_Valid_Parameters_Settings;

                Read_Device_Settings_CheckBox.Enabled = AppSettings.Programmer_Data.Is_Have_Valid_Parameters_Settings;

                Delete_Parking_DB_CheckBox.Enabled = true;

                Turn_Off_Device_CheckBox.Enabled = true;

                Read_Device_Version_CheckBox.Enabled = true;
                
                Session_Status_Label.Text = "Status: Not Active";
            }
            else if (GUI_Option == Set_GUI_Options_Enum.Set_GUI_For_Session_Active)
            {
                Comm_Ports_ComboBox.Enabled = false;

                Start_Session_Button.Enabled = false;

                Stop_Session_Button.Enabled = true;
                
                Choose_Firmware_Button.Enabled = false;

                Choose_Settings_Button.Enabled = false;

                Programm_Firmware_CheckBox.Enabled = false;

                Programm_Settings_CheckBox.Enabled = false;

                Read_Device_Settings_CheckBox.Enabled = false;

                Delete_Parking_DB_CheckBox.Enabled = false;

                Turn_Off_Device_CheckBox.Enabled = false;

                Read_Device_Version_CheckBox.Enabled = false;

                // Each session starts with an empty log.
                Operation_Status_Grid.Rows.Clear();

                Session_Status_Label.Text = "Status: Active";
            }
        }

        /// <summary>
        /// Red marks errors and blue marks other messages. Show is modeless, so the caller
        /// continues at once and focus is returned to the form.
        /// </summary>
        void Show_Tool_Tip_Message(string Message, bool isError)
        {
            if (isError)
            {
                PopUp DialogNotifyHandle = new PopUp(this, Message, Color.Red);

                DialogNotifyHandle.Show(this);
            }
            else
            {
                PopUp DialogNotifyHandle = new PopUp(this, Message, Color.Blue);

                DialogNotifyHandle.Show(this);
            }
            this.Focus();
        }

        /// <summary>
        /// Called only from On_Load, so ports that appear later are not listed. Each name passes
        /// through Global_Functions.Get_Fixed_Port_Name before display. With no ports nothing is
        /// selected, and Start passes an empty Comm_Ports_ComboBox.Text to Connect.
        /// </summary>
        private void GetAvailableComPorts()
        {
            string[] Ports = SerialPort.GetPortNames();

            Comm_Ports_ComboBox.Items.Clear();

            for (int i = 0; i < Ports.Length; i++)
            {
                Comm_Ports_ComboBox.Items.Add(Global_Functions.Get_Fixed_Port_Name(Ports[i]));
            }
            if (Ports.Length > 0)
            {
                Comm_Ports_ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the manager's command list from scratch in a fixed order: firmware, parameter
        /// writes, parameter reads, parking DB delete, version read, then turn-off or location
        /// request. It returns true only when at least one command was queued. For example, with no
        /// files loaded and only Read Device Version checked, the single read-version command is
        /// added and it returns true.
        /// </summary>
        private bool Build_Session_Commands()
        {
            Serial_Communication_Manager.Reset_Commands_To_Send();

            // Each block checks the loaded data as well as its checkbox, so a checked box whose
            // data is invalid or empty adds nothing.
            if (Programm_Firmware_CheckBox.Checked && AppSettings.Programmer_Data.Is_Have_Valid_Firmware && AppSettings.Programmer_Data.DFU_Data.Have_Valid_Data)
            {
                // The delete-logger command is added before the firmware packets only when
                // settings will also be programmed in this session.
                if (Programm_Settings_CheckBox.Checked && AppSettings.Programmer_Data.Is_Have_Valid_Parameters_Settings && AppSettings.Programmer_Data.Parameters_List.Count > 0)
                {
                    Serial_Communication_Manager.Add_Special_Command_To_Delete_Logger_Message();
                }

                for (int i = 0; i < AppSettings.Programmer_Data.DFU_Data.Commands_List.Count; i++)
                {
                    // Packet numbers are one-based: the first entry of Commands_List is sent as
                    // packet 1.
                    Serial_Communication_Manager.Add_Send_Firmware_Packet_Message(AppSettings.Programmer_Data.DFU_Data.Commands_List[i].Get_Firmware_Packet_Array(), i + 1, AppSettings.Programmer_Data.DFU_Data.Commands_List[i].Packet_Type);
                }

                // Closes the firmware part, so the parameter commands queued next follow the DFU
                // wait in the list.
                Serial_Communication_Manager.Add_Fake_Message_To_Wait_For_Finish_DFU();
            }

            if (Programm_Settings_CheckBox.Checked && AppSettings.Programmer_Data.Is_Have_Valid_Parameters_Settings && AppSettings.Programmer_Data.Parameters_List.Count > 0)
            {
                for (int i = 0; i < AppSettings.Programmer_Data.Parameters_List.Count; i++)
                {
                    Serial_Communication_Manager.Add_Save_Parameter_In_Device_Message(AppSettings.Programmer_Data.Parameters_List[i].Parameter_ID, AppSettings.Programmer_Data.Parameters_List[i].Parameter_Value);
                }

                // Added once after all parameter writes, never per parameter.
                Serial_Communication_Manager.Add_Force_Save_Device_Settings_Message();
            }

            if (Read_Device_Settings_CheckBox.Checked && AppSettings.Programmer_Data.Is_Have_Valid_Parameters_Settings && AppSettings.Programmer_Data.Parameters_List.Count > 0)
            {
                for (int i = 0; i < AppSettings.Programmer_Data.Parameters_List.Count; i++)
                {
                    Serial_Communication_Manager.Add_Read_Parameter_From_Device_Message(AppSettings.Programmer_Data.Parameters_List[i].Parameter_ID);
                }
            }

            if (Delete_Parking_DB_CheckBox.Checked)
            {
                Serial_Communication_Manager.Add_Delete_Parking_DB_Message();
            }

            if (Read_Device_Version_CheckBox.Checked)
            {
                Serial_Communication_Manager.Add_Read_Version_Message();
            }

            // The else-if makes turn-off win if both boxes are checked, so at most one of these
            // two commands is queued.
            if (Turn_Off_Device_CheckBox.Checked)
            {
                Serial_Communication_Manager.Add_Turn_Off_Device_Message();
            }
            else if (Force_Server_Connection_CheckBox.Checked)
            {
                Serial_Communication_Manager.Add_Request_Device_Location_Message();
            }

            if (Serial_Communication_Manager.Get_Total_Commands_To_Send() <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps Turn Off and Force Sending GPS Data from both being checked. Unchecking Force here
        /// fires its own handler, which re-enables this box, before Force is disabled.
        /// </summary>
        private void Turn_Off_Device_CheckBox_CheckedChanged(object sender, EventArgs e)
        {

            if (Turn_Off_Device_CheckBox.Checked)
            {
                Force_Server_Connection_CheckBox.Checked = false;

                Force_Server_Connection_CheckBox.Enabled = false;
            }
            else
            {
                Force_Server_Connection_CheckBox.Enabled = true;
            }
        }
        
        /// <summary>
        /// Mirror of the turn-off handler: checking this box unchecks and disables Turn Off, and
        /// unchecking it re-enables Turn Off.
        /// </summary>
        private void Force_Server_Connection_CheckBox_CheckedChanged(object sender, EventArgs e)
        {

            if (Force_Server_Connection_CheckBox.Checked)
            {
                Turn_Off_Device_CheckBox.Checked = false;

                Turn_Off_Device_CheckBox.Enabled = false;
            }
            else
            {
                Turn_Off_Device_CheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// The components container owns the timer and image list, so disposing it releases them
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Besides building the controls it wires Load to On_Load, the Tick
        /// handler, the Start, Stop and file-picker clicks, and the two CheckedChanged handlers
        /// that make Turn Off and Force Sending GPS Data exclude each other.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Session_Status_Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Refresh_Data_Timer = new System.Windows.Forms.Timer(this.components);
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.Comm_Ports_ComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Start_Session_Button = new System.Windows.Forms.ToolStripMenuItem();
            this.Stop_Session_Button = new System.Windows.Forms.ToolStripMenuItem();
            this.Led_TX = new System.Windows.Forms.Panel();
            this.Led_RX = new System.Windows.Forms.Panel();
            this.Image_List = new System.Windows.Forms.ImageList(this.components);
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Operations_GroupBox = new System.Windows.Forms.GroupBox();
            this.Prefrom_Hardware_Validation_CheckBox = new System.Windows.Forms.CheckBox();
            this.Read_Device_Version_CheckBox = new System.Windows.Forms.CheckBox();
            this.Read_Device_Settings_CheckBox = new System.Windows.Forms.CheckBox();
            this.Delete_Parking_DB_CheckBox = new System.Windows.Forms.CheckBox();
            this.Turn_Off_Device_CheckBox = new System.Windows.Forms.CheckBox();
            this.Settings_File_Result_TextBox = new System.Windows.Forms.TextBox();
            this.Choose_Settings_Button = new System.Windows.Forms.Button();
            this.Programm_Settings_CheckBox = new System.Windows.Forms.CheckBox();
            this.Firmware_File_Result_TextBox = new System.Windows.Forms.TextBox();
            this.Choose_Firmware_Button = new System.Windows.Forms.Button();
            this.Programm_Firmware_CheckBox = new System.Windows.Forms.CheckBox();
            this.Operation_Status_GroupBox = new System.Windows.Forms.GroupBox();
            this.Auto_Scroll_CheckBox = new System.Windows.Forms.CheckBox();
            this.Operation_Status_Grid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenAFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.Force_Server_Connection_CheckBox = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.Operations_GroupBox.SuspendLayout();
            this.Operation_Status_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Operation_Status_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.Session_Status_Label,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 491);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(520, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 8;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // Session_Status_Label
            // 
            this.Session_Status_Label.AutoToolTip = true;
            this.Session_Status_Label.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.Session_Status_Label.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Session_Status_Label.Name = "Session_Status_Label";
            this.Session_Status_Label.Size = new System.Drawing.Size(178, 17);
            this.Session_Status_Label.Text = "Tester Status: Tester Is Not Active";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(327, 17);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // Refresh_Data_Timer
            // 
            this.Refresh_Data_Timer.Interval = 1;
            this.Refresh_Data_Timer.Tick += new System.EventHandler(this.On_Refresh_Data_Timer_Tick);
            // 
            // mainMenu
            // 
            this.mainMenu.AutoSize = false;
            this.mainMenu.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainMenu.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Comm_Ports_ComboBox,
            this.Start_Session_Button,
            this.Stop_Session_Button});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(125, 491);
            this.mainMenu.TabIndex = 80;
            // 
            // Comm_Ports_ComboBox
            // 
            this.Comm_Ports_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Comm_Ports_ComboBox.Name = "Comm_Ports_ComboBox";
            this.Comm_Ports_ComboBox.Size = new System.Drawing.Size(116, 23);
            // 
            // Start_Session_Button
            // 
            this.Start_Session_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Start_Session_Button.ForeColor = System.Drawing.Color.Black;
            this.Start_Session_Button.Image = ((System.Drawing.Image)(resources.GetObject("Start_Session_Button.Image")));
            this.Start_Session_Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Start_Session_Button.Name = "Start_Session_Button";
            this.Start_Session_Button.Size = new System.Drawing.Size(118, 65);
            this.Start_Session_Button.Text = "Start";
            this.Start_Session_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Start_Session_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Start_Session_Button.Click += new System.EventHandler(this.Start_Session_Button_Click);
            // 
            // Stop_Session_Button
            // 
            this.Stop_Session_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Stop_Session_Button.ForeColor = System.Drawing.Color.Black;
            this.Stop_Session_Button.Image = ((System.Drawing.Image)(resources.GetObject("Stop_Session_Button.Image")));
            this.Stop_Session_Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Stop_Session_Button.Name = "Stop_Session_Button";
            this.Stop_Session_Button.Size = new System.Drawing.Size(118, 65);
            this.Stop_Session_Button.Text = "Stop";
            this.Stop_Session_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Stop_Session_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Stop_Session_Button.Click += new System.EventHandler(this.Stop_Session_Button_Click);
            // 
            // Led_TX
            // 
            this.Led_TX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Led_TX.BackColor = System.Drawing.Color.Gray;
            this.Led_TX.Location = new System.Drawing.Point(34, 471);
            this.Led_TX.Name = "Led_TX";
            this.Led_TX.Size = new System.Drawing.Size(26, 15);
            this.Led_TX.TabIndex = 87;
            // 
            // Led_RX
            // 
            this.Led_RX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Led_RX.BackColor = System.Drawing.Color.Gray;
            this.Led_RX.Location = new System.Drawing.Point(6, 471);
            this.Led_RX.Name = "Led_RX";
            this.Led_RX.Size = new System.Drawing.Size(26, 15);
            this.Led_RX.TabIndex = 86;
            // 
            // Image_List
            // 
            this.Image_List.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Image_List.ImageStream")));
            this.Image_List.TransparentColor = System.Drawing.Color.Transparent;
            this.Image_List.Images.SetKeyName(0, "ok_16x16.gif");
            this.Image_List.Images.SetKeyName(1, "delete_16x16.gif");
            this.Image_List.Images.SetKeyName(2, "help.ico");
            this.Image_List.Images.SetKeyName(3, "green-on-32.png");
            this.Image_List.Images.SetKeyName(4, "red-on-32.png");
            this.Image_List.Images.SetKeyName(5, "white-on-32.png");
            // 
            // Progress
            // 
            this.Progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Progress.Location = new System.Drawing.Point(125, 477);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(395, 14);
            this.Progress.TabIndex = 103;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(125, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Operations_GroupBox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.Operation_Status_GroupBox);
            this.splitContainer2.Size = new System.Drawing.Size(395, 477);
            this.splitContainer2.SplitterDistance = 177;
            this.splitContainer2.TabIndex = 104;
            // 
            // Operations_GroupBox
            // 
            this.Operations_GroupBox.Controls.Add(this.Force_Server_Connection_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Prefrom_Hardware_Validation_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Read_Device_Version_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Read_Device_Settings_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Delete_Parking_DB_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Turn_Off_Device_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Settings_File_Result_TextBox);
            this.Operations_GroupBox.Controls.Add(this.Choose_Settings_Button);
            this.Operations_GroupBox.Controls.Add(this.Programm_Settings_CheckBox);
            this.Operations_GroupBox.Controls.Add(this.Firmware_File_Result_TextBox);
            this.Operations_GroupBox.Controls.Add(this.Choose_Firmware_Button);
            this.Operations_GroupBox.Controls.Add(this.Programm_Firmware_CheckBox);
            this.Operations_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Operations_GroupBox.ForeColor = System.Drawing.Color.Lime;
            this.Operations_GroupBox.Location = new System.Drawing.Point(0, 0);
            this.Operations_GroupBox.Name = "Operations_GroupBox";
            this.Operations_GroupBox.Size = new System.Drawing.Size(395, 177);
            this.Operations_GroupBox.TabIndex = 90;
            this.Operations_GroupBox.TabStop = false;
            this.Operations_GroupBox.Text = "Operations To Prefrom";
            // 
            // Prefrom_Hardware_Validation_CheckBox
            // 
            this.Prefrom_Hardware_Validation_CheckBox.AutoSize = true;
            this.Prefrom_Hardware_Validation_CheckBox.Checked = true;
            this.Prefrom_Hardware_Validation_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Prefrom_Hardware_Validation_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Prefrom_Hardware_Validation_CheckBox.Location = new System.Drawing.Point(139, 16);
            this.Prefrom_Hardware_Validation_CheckBox.Name = "Prefrom_Hardware_Validation_CheckBox";
            this.Prefrom_Hardware_Validation_CheckBox.Size = new System.Drawing.Size(160, 17);
            this.Prefrom_Hardware_Validation_CheckBox.TabIndex = 328;
            this.Prefrom_Hardware_Validation_CheckBox.Text = "Prefrom Hardware Validation";
            this.Prefrom_Hardware_Validation_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Read_Device_Version_CheckBox
            // 
            this.Read_Device_Version_CheckBox.AutoSize = true;
            this.Read_Device_Version_CheckBox.Checked = true;
            this.Read_Device_Version_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Read_Device_Version_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Read_Device_Version_CheckBox.Location = new System.Drawing.Point(9, 76);
            this.Read_Device_Version_CheckBox.Name = "Read_Device_Version_CheckBox";
            this.Read_Device_Version_CheckBox.Size = new System.Drawing.Size(127, 17);
            this.Read_Device_Version_CheckBox.TabIndex = 15;
            this.Read_Device_Version_CheckBox.TabStop = false;
            this.Read_Device_Version_CheckBox.Text = "Read Device Version";
            this.Read_Device_Version_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Read_Device_Settings_CheckBox
            // 
            this.Read_Device_Settings_CheckBox.AutoSize = true;
            this.Read_Device_Settings_CheckBox.Enabled = false;
            this.Read_Device_Settings_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Read_Device_Settings_CheckBox.Location = new System.Drawing.Point(9, 95);
            this.Read_Device_Settings_CheckBox.Name = "Read_Device_Settings_CheckBox";
            this.Read_Device_Settings_CheckBox.Size = new System.Drawing.Size(130, 17);
            this.Read_Device_Settings_CheckBox.TabIndex = 14;
            this.Read_Device_Settings_CheckBox.TabStop = false;
            this.Read_Device_Settings_CheckBox.Text = "Read Device Settings";
            this.Read_Device_Settings_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Delete_Parking_DB_CheckBox
            // 
            this.Delete_Parking_DB_CheckBox.AutoSize = true;
            this.Delete_Parking_DB_CheckBox.Checked = true;
            this.Delete_Parking_DB_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Delete_Parking_DB_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Delete_Parking_DB_CheckBox.Location = new System.Drawing.Point(9, 114);
            this.Delete_Parking_DB_CheckBox.Name = "Delete_Parking_DB_CheckBox";
            this.Delete_Parking_DB_CheckBox.Size = new System.Drawing.Size(114, 17);
            this.Delete_Parking_DB_CheckBox.TabIndex = 13;
            this.Delete_Parking_DB_CheckBox.TabStop = false;
            this.Delete_Parking_DB_CheckBox.Text = "Delete Parking DB";
            this.Delete_Parking_DB_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Turn_Off_Device_CheckBox
            // 
            this.Turn_Off_Device_CheckBox.AutoSize = true;
            this.Turn_Off_Device_CheckBox.Enabled = false;
            this.Turn_Off_Device_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Turn_Off_Device_CheckBox.Location = new System.Drawing.Point(9, 132);
            this.Turn_Off_Device_CheckBox.Name = "Turn_Off_Device_CheckBox";
            this.Turn_Off_Device_CheckBox.Size = new System.Drawing.Size(124, 17);
            this.Turn_Off_Device_CheckBox.TabIndex = 12;
            this.Turn_Off_Device_CheckBox.TabStop = false;
            this.Turn_Off_Device_CheckBox.Text = "Turn Off The Device";
            this.Turn_Off_Device_CheckBox.UseVisualStyleBackColor = true;
            this.Turn_Off_Device_CheckBox.CheckedChanged += new System.EventHandler(this.Turn_Off_Device_CheckBox_CheckedChanged);
            // 
            // Settings_File_Result_TextBox
            // 
            this.Settings_File_Result_TextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Settings_File_Result_TextBox.ForeColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.Settings_File_Result_TextBox.Location = new System.Drawing.Point(135, 57);
            this.Settings_File_Result_TextBox.Name = "Settings_File_Result_TextBox";
            this.Settings_File_Result_TextBox.ReadOnly = true;
            this.Settings_File_Result_TextBox.Size = new System.Drawing.Size(220, 20);
            this.Settings_File_Result_TextBox.TabIndex = 11;
            this.Settings_File_Result_TextBox.TabStop = false;
            // 
            // Choose_Settings_Button
            // 
            this.Choose_Settings_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Choose_Settings_Button.Image = ((System.Drawing.Image)(resources.GetObject("Choose_Settings_Button.Image")));
            this.Choose_Settings_Button.Location = new System.Drawing.Point(357, 57);
            this.Choose_Settings_Button.Name = "Choose_Settings_Button";
            this.Choose_Settings_Button.Size = new System.Drawing.Size(30, 19);
            this.Choose_Settings_Button.TabIndex = 10;
            this.Choose_Settings_Button.TabStop = false;
            this.Choose_Settings_Button.UseVisualStyleBackColor = true;
            this.Choose_Settings_Button.Click += new System.EventHandler(this.Choose_Settings_Button_Click);
            // 
            // Programm_Settings_CheckBox
            // 
            this.Programm_Settings_CheckBox.AutoSize = true;
            this.Programm_Settings_CheckBox.Enabled = false;
            this.Programm_Settings_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Programm_Settings_CheckBox.Location = new System.Drawing.Point(9, 58);
            this.Programm_Settings_CheckBox.Name = "Programm_Settings_CheckBox";
            this.Programm_Settings_CheckBox.Size = new System.Drawing.Size(106, 17);
            this.Programm_Settings_CheckBox.TabIndex = 9;
            this.Programm_Settings_CheckBox.TabStop = false;
            this.Programm_Settings_CheckBox.Text = "Program Settings";
            this.Programm_Settings_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Firmware_File_Result_TextBox
            // 
            this.Firmware_File_Result_TextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Firmware_File_Result_TextBox.ForeColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.Firmware_File_Result_TextBox.Location = new System.Drawing.Point(135, 37);
            this.Firmware_File_Result_TextBox.Name = "Firmware_File_Result_TextBox";
            this.Firmware_File_Result_TextBox.ReadOnly = true;
            this.Firmware_File_Result_TextBox.Size = new System.Drawing.Size(220, 20);
            this.Firmware_File_Result_TextBox.TabIndex = 8;
            this.Firmware_File_Result_TextBox.TabStop = false;
            // 
            // Choose_Firmware_Button
            // 
            this.Choose_Firmware_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Choose_Firmware_Button.Image = ((System.Drawing.Image)(resources.GetObject("Choose_Firmware_Button.Image")));
            this.Choose_Firmware_Button.Location = new System.Drawing.Point(357, 37);
            this.Choose_Firmware_Button.Name = "Choose_Firmware_Button";
            this.Choose_Firmware_Button.Size = new System.Drawing.Size(30, 19);
            this.Choose_Firmware_Button.TabIndex = 7;
            this.Choose_Firmware_Button.TabStop = false;
            this.Choose_Firmware_Button.UseVisualStyleBackColor = true;
            this.Choose_Firmware_Button.Click += new System.EventHandler(this.Choose_Firmware_Button_Click);
            // 
            // Programm_Firmware_CheckBox
            // 
            this.Programm_Firmware_CheckBox.AutoSize = true;
            this.Programm_Firmware_CheckBox.Enabled = false;
            this.Programm_Firmware_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Programm_Firmware_CheckBox.Location = new System.Drawing.Point(9, 39);
            this.Programm_Firmware_CheckBox.Name = "Programm_Firmware_CheckBox";
            this.Programm_Firmware_CheckBox.Size = new System.Drawing.Size(110, 17);
            this.Programm_Firmware_CheckBox.TabIndex = 0;
            this.Programm_Firmware_CheckBox.TabStop = false;
            this.Programm_Firmware_CheckBox.Text = "Program Firmware";
            this.Programm_Firmware_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Operation_Status_GroupBox
            // 
            this.Operation_Status_GroupBox.Controls.Add(this.Auto_Scroll_CheckBox);
            this.Operation_Status_GroupBox.Controls.Add(this.Operation_Status_Grid);
            this.Operation_Status_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Operation_Status_GroupBox.ForeColor = System.Drawing.Color.Lime;
            this.Operation_Status_GroupBox.Location = new System.Drawing.Point(0, 0);
            this.Operation_Status_GroupBox.Name = "Operation_Status_GroupBox";
            this.Operation_Status_GroupBox.Size = new System.Drawing.Size(395, 296);
            this.Operation_Status_GroupBox.TabIndex = 88;
            this.Operation_Status_GroupBox.TabStop = false;
            this.Operation_Status_GroupBox.Text = "Operation Status";
            // 
            // Auto_Scroll_CheckBox
            // 
            this.Auto_Scroll_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Auto_Scroll_CheckBox.AutoSize = true;
            this.Auto_Scroll_CheckBox.Checked = true;
            this.Auto_Scroll_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Auto_Scroll_CheckBox.Location = new System.Drawing.Point(312, 12);
            this.Auto_Scroll_CheckBox.Name = "Auto_Scroll_CheckBox";
            this.Auto_Scroll_CheckBox.Size = new System.Drawing.Size(77, 17);
            this.Auto_Scroll_CheckBox.TabIndex = 50;
            this.Auto_Scroll_CheckBox.Text = "Auto Scroll";
            this.Auto_Scroll_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Operation_Status_Grid
            // 
            this.Operation_Status_Grid.AllowUserToAddRows = false;
            this.Operation_Status_Grid.AllowUserToDeleteRows = false;
            this.Operation_Status_Grid.AllowUserToResizeColumns = false;
            this.Operation_Status_Grid.AllowUserToResizeRows = false;
            this.Operation_Status_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Operation_Status_Grid.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Operation_Status_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Operation_Status_Grid.CausesValidation = false;
            this.Operation_Status_Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation_Status_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Operation_Status_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Operation_Status_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewTextBoxColumn6,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Operation_Status_Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Operation_Status_Grid.GridColor = System.Drawing.Color.Black;
            this.Operation_Status_Grid.Location = new System.Drawing.Point(5, 29);
            this.Operation_Status_Grid.MultiSelect = false;
            this.Operation_Status_Grid.Name = "Operation_Status_Grid";
            this.Operation_Status_Grid.RowHeadersVisible = false;
            this.Operation_Status_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Operation_Status_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Operation_Status_Grid.Size = new System.Drawing.Size(384, 260);
            this.Operation_Status_Grid.TabIndex = 49;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "TimeStamp";
            this.Column1.MinimumWidth = 80;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "Operation Description";
            this.dataGridViewTextBoxColumn6.MaxInputLength = 1000;
            this.dataGridViewTextBoxColumn6.MinimumWidth = 180;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Value";
            this.Column2.MinimumWidth = 150;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // OpenAFileDlg
            // 
            this.OpenAFileDlg.FileName = "*.INI";
            // 
            // Force_Server_Connection_CheckBox
            // 
            this.Force_Server_Connection_CheckBox.AutoSize = true;
            this.Force_Server_Connection_CheckBox.Checked = true;
            this.Force_Server_Connection_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Force_Server_Connection_CheckBox.ForeColor = System.Drawing.Color.White;
            this.Force_Server_Connection_CheckBox.Location = new System.Drawing.Point(9, 151);
            this.Force_Server_Connection_CheckBox.Name = "Force_Server_Connection_CheckBox";
            this.Force_Server_Connection_CheckBox.Size = new System.Drawing.Size(196, 17);
            this.Force_Server_Connection_CheckBox.TabIndex = 329;
            this.Force_Server_Connection_CheckBox.TabStop = false;
            this.Force_Server_Connection_CheckBox.Text = "Force Sending GPS Data To Server";
            this.Force_Server_Connection_CheckBox.UseVisualStyleBackColor = true;
            this.Force_Server_Connection_CheckBox.CheckedChanged += new System.EventHandler(this.Force_Server_Connection_CheckBox_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(520, 513);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.Led_TX);
            this.Controls.Add(this.Led_RX);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "Shadow_Programmer";
            this.Load += new System.EventHandler(this.On_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.Operations_GroupBox.ResumeLayout(false);
            this.Operations_GroupBox.PerformLayout();
            this.Operation_Status_GroupBox.ResumeLayout(false);
            this.Operation_Status_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Operation_Status_Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
