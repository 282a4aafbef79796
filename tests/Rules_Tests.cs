/*
 * Tests the wire rules between program and device over a socat pty pair: command and Enet3 frame
 * building and escaping, cutting replies into fields, when a queued command counts as answered,
 * that a second connect ends the first worker, and how logger events are parsed. The serial tests
 * share the static Serial_Communication_Manager, so each calls Init first and Disconnect in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Shadow_Programmer;
using Xunit;

public class Rules_Tests
{
    /// <summary>A device reply frame: 3C, escaped header, text and byte-sum checksum, 3E.</summary>
    static byte[] Device_Frame(byte[] Header, string Text)
    {
        List<byte> Payload = Header.Concat(Encoding.ASCII.GetBytes(Text)).ToList();
        // The checksum is the sum of the header and text bytes before escaping, cut to its low 8
        // bits by the cast.
        Payload.Add((byte)Payload.Sum(b => b));
        List<byte> Frame = new List<byte> { 0x3C };
        foreach (byte b in Payload)
        {
            // Escaping runs after the checksum is added, so the checksum byte itself is escaped
            // too if it is 3C, 3E or 10.
            if (b == 0x3C) Frame.AddRange(new byte[] { 0x10, 0x01 });
            else if (b == 0x3E) Frame.AddRange(new byte[] { 0x10, 0x02 });
            else if (b == 0x10) Frame.AddRange(new byte[] { 0x10, 0x10 });
            else Frame.Add(b);
        }
        Frame.Add(0x3E);
        return Frame.ToArray();
    }

    /// <summary>
    /// Bytes 0 and 1 are the 00 30 header that Get_Fixed_Data_List accepts when Is_Zaltazo is
    /// false.
    /// </summary>
    static readonly byte[] Reply_Header = { 0x00, 0x30, 0x03, 0x63, 0x00 };

    /// <summary>What arrives at the device end within the given time.</summary>
    static byte[] Read_Device_End(SerialPort Device_End, int Milliseconds)
    {
        List<byte> Read = new List<byte>();
        // The condition never holds, so this drains the port for the whole time; the false result
        // is ignored.
        Serial_Line.Wait_For(() => false, Milliseconds, () =>
        {
            while (Device_End.BytesToRead > 0) Read.Add((byte)Device_End.ReadByte());
        });
        return Read.ToArray();
    }

    [Fact]
    public void Commands_Carry_The_Checksum_Of_The_Unescaped_Text_And_Escape_Special_Bytes()
    {
        // In the value, '$' and '*' are doubled and the '\r' goes out as 10 01. An empty value
        // yields no command at all.
        Assert.Equal("$SRV123456789,04,7,0017,a$$b**\x10\x01*09\r\n", Commands_Builder.Get_Save_Parameter_In_Device_Command("123456789", 7, 17, "a$b*\r"));
        Assert.Equal("$SRVFFFFFF,01,1*89\r\n", Commands_Builder.Get_Read_Version_Command("--", 1));
        Assert.Equal("", Commands_Builder.Get_Save_Parameter_In_Device_Command("123456789", 7, 17, ""));
    }

    [Fact]
    public void Enet3_Frames_Are_Escaped_On_The_Wire_And_Checked_On_Arrival()
    {
        using (Serial_Line Line = new Serial_Line())
        using (SerialPort Program_End = new SerialPort(Line.Program_Port, 57600))
        using (SerialPort Device_End = Line.Open_Device_End())
        {
            Program_End.Open();
            Enet3_Manager.Start_Enet3_Manager();

            Assert.True(Enet3_Manager.Send_Enet3_Command(Program_End, "<>\x10", false));
            // Trace: 00+30+03+63 for the header plus 3C+3E+10 for the text sum to 0x120, whose low
            // byte 0x20 is the checksum. The three text bytes go out as 10 01, 10 02 and 10 10.
            Assert.Equal(new byte[] { 0x3C, 0x00, 0x30, 0x03, 0x63, 0x10, 0x01, 0x10, 0x02, 0x10, 0x10, 0x20, 0x3E }, Read_Device_End(Device_End, 300));

            byte[] Good = { 0x3C, 0x00, 0x30, 0x10, 0x01, 0x41, 0xAD, 0x3E };
            // The good frame unescapes to 00 30 3C 41 with checksum AD (30+3C+41). The bad frame
            // carries 00 where 30+41 would need 71.
            byte[] Bad_Checksum = { 0x3C, 0x00, 0x30, 0x41, 0x00, 0x3E };
            Device_End.Write(Bad_Checksum.Concat(Good).ToArray(), 0, Bad_Checksum.Length + Good.Length);
            List<ENET_Message_Object> Messages = null;
            Serial_Line.Wait_For(() => (Messages = Enet3_Manager.Get_Enet_Messages(Program_End)) != null, 2000);

            // Only the good frame comes through, and its buffer excludes the checksum. The bad
            // frame adds one to the error count.
            Assert.Equal(new byte[] { 0x00, 0x30, 0x3C, 0x41 }, Messages.Single().Incoming_Data_Buffer);
            Assert.Equal(1, Enet3_Manager.Total_Comm_Error_Count);
        }
    }

    [Fact]
    public void Reply_Fields_Are_Read_After_The_Five_Byte_Header()
    {
        List<byte> Reply = Reply_Header.Concat(Encoding.ASCII.GetBytes("3,17,5\r\n")).ToList();
        List<byte> Zaltazo_Reply = new byte[] { 0x00, 0x2C, 0xF2, 0x63, 0x00 }.Concat(Encoding.ASCII.GetBytes("1,2")).ToList();

        Assert.Equal(new[] { "3", "17", "5" }, Global_Functions.Get_Fixed_Data_List(Reply, false));
        Assert.Equal(new[] { "1", "2" }, Global_Functions.Get_Fixed_Data_List(Zaltazo_Reply, true));
        // The Zaltazo reply has 2C in byte 1, so reading it as a normal reply is rejected.
        Assert.Null(Global_Functions.Get_Fixed_Data_List(Zaltazo_Reply, false));
        Assert.Null(Global_Functions.Get_Fixed_Data_List(Reply_Header.ToList(), false));
    }

    [Fact]
    public void Save_Answered_For_Another_Parameter_Leaves_The_Command_Waiting()
    {
        List<Serial_Communication_Notification> Notifications = new List<Serial_Communication_Notification>();
        // The list is only touched under its lock, both in the handler and in the test's checks.
        Serial_Communication_Manager.Serial_Communication_Manager_Notifications_Handler Handler = n => { lock (Notifications) Notifications.Add(n); };
        using (Serial_Line Line = new Serial_Line())
        using (SerialPort Device_End = Line.Open_Device_End())
        {
            Serial_Communication_Manager.Init();
            Serial_Communication_Manager.On_Communication_Notification += Handler;
            try
            {
                Serial_Communication_Manager.Add_Save_Parameter_In_Device_Message(17, "5");
                Assert.True(Serial_Communication_Manager.Connect(Line.Program_Port));
                // Connecting sends the queued save, with ID 17 padded to four digits as 0017.
                Assert.Contains("$SRV123456789,04,1,0017,5*", Encoding.ASCII.GetString(Read_Device_End(Device_End, 300)));

                byte[] Other_Id = Device_Frame(Reply_Header, "4,1,18");
                Device_End.Write(Other_Id, 0, Other_Id.Length);
                Read_Device_End(Device_End, 300);
                // A save acknowledged for ID 18 while 17 is pending must raise no notification, so
                // the command stays open.
                lock (Notifications) Assert.Empty(Notifications);

                byte[] Same_Id = Device_Frame(Reply_Header, "4,1,17");
                Device_End.Write(Same_Id, 0, Same_Id.Length);
                Assert.True(Serial_Line.Wait_For(() => { lock (Notifications) return Notifications.Count > 0; }, 2000));
                // The matching reply ends the one-command session with a single notification.
                lock (Notifications) Assert.True(Notifications.Single().Is_Finish_To_Process_All_Session);
            }
            finally
            {
                Serial_Communication_Manager.On_Communication_Notification -= Handler;
                Serial_Communication_Manager.Disconnect();
            }
        }
    }

    [Fact]
    public void Connecting_Again_Stops_The_Earlier_Worker()
    {
        // The worker thread sits in a private static field and is read by reflection.
        FieldInfo Worker = typeof(Serial_Communication_Manager).GetField("Main_Process_Thread", BindingFlags.NonPublic | BindingFlags.Static);
        using (Serial_Line Line = new Serial_Line())
        {
            Serial_Communication_Manager.Init();
            try
            {
                Assert.True(Serial_Communication_Manager.Connect(Line.Program_Port));
                Thread First = (Thread)Worker.GetValue(null);
                Assert.True(Serial_Communication_Manager.Connect(Line.Program_Port));

                // The first thread must exit within two seconds of the second Connect.
                Assert.True(Serial_Line.Wait_For(() => !First.IsAlive, 2000));
            }
            finally
            {
                Serial_Communication_Manager.Disconnect();
            }
        }
    }

    [Fact]
    public void Logger_Event_With_Too_Few_Fields_Gets_Only_The_ACK_Frame()
    {
        using (Serial_Line Line = new Serial_Line())
        using (SerialPort Device_End = Line.Open_Device_End())
        {
            Serial_Communication_Manager.Init();
            try
            {
                Serial_Communication_Manager.Add_Read_Version_Message();
                Assert.True(Serial_Communication_Manager.Connect(Line.Program_Port));
                Read_Device_End(Device_End, 300);

                // The event text stops after the type field, leaving too few fields for a full
                // event.
                byte[] Short_Event = Device_Frame(new byte[] { 0x00, 0x30, 0xAA, 0xBB, 0xCC }, "$SLU123456789,6*00\r\n");
                Device_End.Write(Short_Event, 0, Short_Event.Length);

                Assert.Equal(new byte[] { 0x3C, 0xFF, 0xFF, 0xFF, 0x3E }, Read_Device_End(Device_End, 500));
            }
            finally
            {
                Serial_Communication_Manager.Disconnect();
            }
        }
    }

    [Fact]
    public void Logger_Events_Are_Parsed_Into_Header_Fields_And_Details()
    {
        // {0} fills the message type field. Types 113 and 118 append their own trailing fields
        // after the shared header.
        string Header = "123456789,6,501,0,261213120000,{0},261213120000,1,0,0,32.085300,34.781800,90,8,-70,1,1234,56789,4.1,3.9";
        Server_Message Location = Parse(string.Format(Header, 1));
        Server_Message TCOIN = Parse(string.Format(Header, 113) + ",AA:BB,3.0,25,-60");
        Server_Message Shadow = Parse(string.Format(Header, 118) + ",CC:DD,-50");

        Assert.IsType<Device_Location_Report_Message>(Location.Message_Details);
        // Assert.Equal on object values uses Equals, so LAT must be a boxed decimal and CSS a
        // boxed int; a boxed double or short would fail.
        Assert.Equal(32.0853m, Location.LAT);
        Assert.Equal(-70, Location.CSS);
        // The EDT field is expected back with its full four-digit year.
        Assert.Equal(2026, Location.EDT.Year);
        Assert.Equal("TCOIN Connected", ((TCOIN_Event_Message)TCOIN.Message_Details).Tcoin_Event_Description);
        Assert.Equal("Zaltazo Slave Shadow Connected", ((Zaltazo_Slave_Shadow_Message)Shadow.Message_Details).Event_Description);
    }

    [Fact]
    public void Statistics_Battery_Estimate_Counts_Each_Part_Once()
    {
        Device_Statistics_Message Statistics = new Device_Statistics_Message { Total_Seconds_Enet_Is_Active = 1000 };

        // The expected text keeps one decimal place and a trailing space after the percent sign.
        Assert.Equal("41.7 % ", Statistics.Get_Battery_Used_Percentage(1, true, true));
    }

    static Server_Message Parse(string Text)
    {
        string[] Fields = Text.Split(',');
        Server_Message Message = new Server_Message { Device_IMEI = Fields[0], Message_Type = Convert.ToByte(Fields[1]), Message_Reference_Number = Convert.ToUInt32(Fields[2]) };
        // The parser takes the message and a reference number by ref. The reference starts at
        // uint.MaxValue here, and its value after the call is not checked.
        uint Reference = uint.MaxValue;
        StarLink_Parser.Try_To_Parse_StarLink_Message_Recieved(Fields, ref Message, ref Reference);
        return Message;
    }
}
