/*
 * Runs whole programming sessions through the main window against a device started on the other
 * end of a Serial_Line. Each test opens a Serial_Line and a Window_Driver in using blocks, so both
 * are torn down even when an assertion fails. Setup follows the same order each time: start the
 * device with its options, load any firmware or settings file, pick the port, tick boxes. Then
 * Run_Session clicks Start and pumps the window until Stop is disabled. Results are read from the
 * grid rows, the recorded pop-ups and the device log.
 */
using System.Linq;
using Shadow_Programmer;
using Xunit;

public class Session_Tests
{
    /// <summary>
    /// Two parameters, 17 and 20; the full session expects both to be saved and then read back with
    /// these values, including the non-ASCII value of 20.
    /// </summary>
    const string Settings = "[Parameters Settings]\nParameterID_17=5\nParameterID_20=caf\u00e9\n";

    [Fact]
    public void Start_With_Nothing_Chosen_Asks_For_An_Operation()
    {
        using (Window_Driver Driver = new Window_Driver())
        {
            // Both boxes start ticked when the window opens, so clearing them leaves no operation
            // chosen at all.
            Driver.Untick("Read_Device_Version_CheckBox", "Force_Server_Connection_CheckBox");
            Driver.Start();

            Assert.Equal(new[] { "red: Please Choose Any Operation To Prefrom" }, Driver.Pop_Ups);
            // Session_Active reads whether Stop is enabled, so false here means no session was
            // begun.
            Assert.False(Driver.Session_Active);
        }
    }

    [Fact]
    public void Full_Session_Programs_Firmware_And_Settings_Then_Reads_Back_And_Turns_Off()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            // The device starts with parameter 17 set to 1; reading back 5 later shows that the
            // value from Settings was written.
            Line.Start_Device("--parameter 17=1");
            Assert.True(AppSettings.Update_DFU_File(Firmware_And_Settings_File_Tests.Make_Firmware_Zip("session.zip", new byte[300], new byte[20], "7"), true));
            Assert.True(AppSettings.Update_Settings_File(Firmware_And_Settings_File_Tests.Make_Settings_File("session.ini", Settings)));
            Driver.Choose_Port(Line.Program_Port);
            Driver.Tick("Programm_Firmware_CheckBox", "Programm_Settings_CheckBox", "Read_Device_Settings_CheckBox",
                        "Delete_Parking_DB_CheckBox", "Turn_Off_Device_CheckBox");

            // Line.Log is the failure message, so a session that does not end within 20 seconds
            // reports what the device logged.
            Assert.True(Driver.Run_Session(20000), Line.Log);

            Assert.Equal(new[] {
                "Reset EEPROM | ",
                "Saving Firmware Packet #1 In Device  | Packet Saved", "Saving Firmware Packet #2 In Device  | Packet Saved",
                "Saving Firmware Packet #3 In Device  | Packet Saved", "Saving Firmware Packet #4 In Device  | Packet Saved",
                "Saving Firmware Packet #5 In Device  | Packet Saved", "Saving Firmware Packet #6 In Device  | Packet Saved",
                "Waiting For Finish To Preform Firmware Update | SV:3.2, HV:1.0, BM:00000007, MAC:C0:FF:EE:00:00:01, MV:BG95, SCN:8997201, HT:7",
                "Save Parameter 17 In Device | Success", "Save Parameter 20 In Device | Success", "Saving New Settings In Device | ",
                "Read Parameter 17 From Device | ID:17, Value:5", "Read Parameter 20 From Device | ID:20, Value:caf\u00e9",
                "Delete Parking DB From Devie | Success",
                "Reading Version From Device | SV:3.2, HV:1.0, BM:00000007, MAC:C0:FF:EE:00:00:01, MV:BG95, SCN:8997201, HT:7",
                "Turn Off The Device | Success" }, Driver.Rows);
            Assert.Equal(new[] { "blue: Succsessfully Finish To Send All Commands To Device" }, Driver.Pop_Ups);
            Assert.Contains("got command 112", Line.Log);
        }
    }

    [Fact]
    public void Location_Request_Session_Has_Its_Logger_Event_Acknowledged()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            // Only the two default boxes are ticked, so the grid is expected to hold two rows, the
            // second being the location request.
            Line.Start_Device();
            Driver.Choose_Port(Line.Program_Port);

            Assert.True(Driver.Run_Session(10000), Line.Log);

            Assert.Equal(2, Driver.Rows.Count);
            Assert.Equal("Send Request To Device To Force Sending Device Location | Success", Driver.Rows[1]);
            Assert.Equal(new[] { "blue: Succsessfully Finish To Send All Commands To Device" }, Driver.Pop_Ups);
            // The log is polled for up to 3 seconds, because the acknowledgement may be logged
            // after the session has already ended.
            Assert.True(Serial_Line.Wait_For(() => Line.Log.Contains("logger event 501 acknowledged"), 3000), Line.Log);
        }
    }

    [Fact]
    public void Stop_Ends_The_Session_At_Once()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            Line.Start_Device("--update-seconds 30");
            Assert.True(AppSettings.Update_DFU_File(Firmware_And_Settings_File_Tests.Make_Firmware_Zip("stop.zip", new byte[10], new byte[10], "7"), false));
            Driver.Choose_Port(Line.Program_Port);
            Driver.Tick("Programm_Firmware_CheckBox");
            Driver.Start();
            // Stop is clicked only once at least four rows are shown, so the firmware step is
            // under way.
            Assert.True(Serial_Line.Wait_For(() => Driver.Rows.Count >= 4, 10000, Driver.Pump), Line.Log);

            Driver.Stop();
            int Rows_At_Stop = Driver.Rows.Count;
            // The condition is never true, so this only keeps the message loop running for the
            // full 2 seconds, giving any late row or pop-up time to appear.
            Serial_Line.Wait_For(() => false, 2000, Driver.Pump);

            Assert.False(Driver.Session_Active);
            Assert.Equal(Rows_At_Stop, Driver.Rows.Count);
            Assert.Empty(Driver.Pop_Ups);
            Assert.DoesNotContain("got command 01", Line.Log);
        }
    }
}

public class Session_Error_Tests
{
    [Fact]
    public void Device_That_Stops_Answering_Ends_The_Session_After_The_Retries()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            // Even with the device started this way, the session must end with a red pop-up, and
            // the log must show the unanswered command exactly six times.
            Line.Start_Device("--mute-after 1");
            Driver.Tick("Delete_Parking_DB_CheckBox");
            Driver.Choose_Port(Line.Program_Port);

            Assert.True(Driver.Run_Session(20000), Line.Log);

            Assert.Equal("red: No Reponse From Device Please Try To Reconnect", Driver.Pop_Ups.First());
            Assert.Equal(6, Line.Log.Split('\n').Count(l => l.Contains("command 01: not answering")));
        }
    }

    [Fact]
    public void Firmware_Packet_The_Device_Rejects_Ends_The_Session()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            Line.Start_Device("--hardware-type 9");
            // The zip carries 7 while the device reports hardware type 9, so the first packet's
            // row shows the mismatch and the session stops after that one row.
            Assert.True(AppSettings.Update_DFU_File(Firmware_And_Settings_File_Tests.Make_Firmware_Zip("reject.zip", new byte[10], new byte[10], "7"), true));
            Driver.Choose_Port(Line.Program_Port);
            Driver.Tick("Programm_Firmware_CheckBox");

            Assert.True(Driver.Run_Session(10000), Line.Log);

            Assert.Equal(new[] { "Saving Firmware Packet #1 In Device  | Error: Hardware Type Does Not Match" }, Driver.Rows);
            Assert.Equal(new[] { "red: Saving Firmware Packet #1 In Device " }, Driver.Pop_Ups);
        }
    }

    [Fact]
    public void Port_That_Cannot_Open_Shows_The_Error_And_Leaves_No_Stale_Error()
    {
        using (Serial_Line Line = new Serial_Line())
        using (Window_Driver Driver = new Window_Driver())
        {
            Driver.Choose_Port("/dev/ttyUSB_missing");
            Driver.Start();
            Serial_Line.Wait_For(() => Driver.Pop_Ups.Count > 0, 3000, Driver.Pump);

            Assert.Equal(new[] { "red: Error While Try To Connect" }, Driver.Pop_Ups);

            // The same window is reused; Last is checked because the earlier red pop-up stays in
            // the list.
            Line.Start_Device();
            Driver.Choose_Port(Line.Program_Port);
            Assert.True(Driver.Run_Session(10000), Line.Log);
            Assert.Equal("blue: Succsessfully Finish To Send All Commands To Device", Driver.Pop_Ups.Last());
        }
    }
}
