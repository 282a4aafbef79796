/*
 * Checks how firmware ZIP packages and settings files are loaded. The helpers build inputs in a
 * shared temp folder. Each test calls AppSettings.Init before loading, because results land in the
 * shared AppSettings.Programmer_Data.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using Shadow_Programmer;
using Xunit;

public class Firmware_And_Settings_File_Tests
{
    static string Temp_Path(string Name)
    {
        // All tests share one folder and files keep their given names, so two tests using the same
        // name write to the same file.
        string Folder = Path.Combine(Path.GetTempPath(), "Shadow_Programmer_Tests");
        Directory.CreateDirectory(Folder);
        return Path.Combine(Folder, Name);
    }

    /// <summary>
    /// A firmware package as the programmer takes it; a null entry is left out of the ZIP.
    /// </summary>
    public static string Make_Firmware_Zip(string Name, byte[] Bin, byte[] Dat, string Hardware_Type)
    {
        string Zip_Path = Temp_Path(Name);
        File.Delete(Zip_Path);
        using (ZipArchive Zip = new ZipArchive(File.Create(Zip_Path), ZipArchiveMode.Create))
        {
            if (Bin != null) using (Stream S = Zip.CreateEntry("app.bin").Open()) S.Write(Bin, 0, Bin.Length);
            if (Dat != null) using (Stream S = Zip.CreateEntry("app.dat").Open()) S.Write(Dat, 0, Dat.Length);
            // The hardware type goes in as text, e.g. "7". The first test expects that value as
            // the first data byte of the validation packet.
            if (Hardware_Type != null) using (StreamWriter W = new StreamWriter(Zip.CreateEntry("hw.TYP").Open())) W.Write(Hardware_Type);
        }
        return Zip_Path;
    }

    public static string Make_Settings_File(string Name, string Text)
    {
        string Ini_Path = Temp_Path(Name);
        File.WriteAllText(Ini_Path, Text);
        return Ini_Path;
    }

    static byte[] Bytes(int Count)
    {
        // (byte)i keeps only the low 8 bits, so 600 bytes run 0 to 255 twice and then 0 to 87.
        return Enumerable.Range(0, Count).Select(i => (byte)i).ToArray();
    }

    [Fact]
    public void Firmware_Package_Is_Split_Into_Packets_With_Validation_First()
    {
        AppSettings.Init();
        string Zip_Path = Make_Firmware_Zip("fw.zip", Bytes(600), Bytes(20), "7");

        // Passing true asks for the hardware validation packet, which then leads the list.
        Assert.True(AppSettings.Update_DFU_File(Zip_Path, true));

        var Packets = AppSettings.Programmer_Data.DFU_Data.Commands_List;
        Assert.Equal(new[] { DFU_Packet_Type_Enum.HARDWARE_VALIDATION_PACKET_TYPE, DFU_Packet_Type_Enum.DAT_DATA_PACKET_TYPE,
                             DFU_Packet_Type_Enum.BIN_DATA_PACKET_TYPE, DFU_Packet_Type_Enum.BIN_DATA_PACKET_TYPE, DFU_Packet_Type_Enum.BIN_DATA_PACKET_TYPE,
                             DFU_Packet_Type_Enum.IMAGE_DETAILS_PACKET_TYPE, DFU_Packet_Type_Enum.START_DFU_PROCESS_PACKET_TYPE },
                     Packets.Select(p => p.Packet_Type).ToArray());
        Assert.Equal(7, Packets[0].Packet_Data_List[0]);
        // The 600 bin bytes are split into packets of at most 250 data bytes: 250, 250, then 100.
        Assert.Equal(new[] { 250, 250, 100 }, Packets.Skip(2).Take(3).Select(p => p.Packet_Data_List.Count));
        // Each address is the previous one plus the previous data length. 0x40300 + 0xFA (250)
        // gives 0x403FA, and adding 0xFA again gives 0x404F4.
        Assert.Equal(new uint[] { 0x40300, 0x403FA, 0x404F4 }, Packets.Skip(2).Take(3).Select(p => p.Packet_Address));
    }

    [Fact]
    public void Firmware_Package_Without_Validation_Starts_With_The_Dat_Packets()
    {
        AppSettings.Init();

        Assert.True(AppSettings.Update_DFU_File(Make_Firmware_Zip("novalid.zip", Bytes(10), Bytes(500), null), false));

        var Packets = AppSettings.Programmer_Data.DFU_Data.Commands_List;
        Assert.Equal(DFU_Packet_Type_Enum.DAT_DATA_PACKET_TYPE, Packets[0].Packet_Type);
        // With no validation packet the list opens with dat packets. The 500-byte dat file alone
        // gives two of them, which fits the 250-byte limit seen above.
        Assert.Equal(2, Packets.Count(p => p.Packet_Type == DFU_Packet_Type_Enum.DAT_DATA_PACKET_TYPE));
    }

    [Fact]
    public void Firmware_Files_That_Another_Program_Has_Open_Are_Still_Read()
    {
        string Bin_Path = Temp_Path("open.bin");
        string Dat_Path = Temp_Path("open.dat");
        File.WriteAllBytes(Bin_Path, Bytes(10));
        File.WriteAllBytes(Dat_Path, Bytes(10));
        DFU_Manager_Object Result = new DFU_Manager_Object();

        // A reader that shares the file for reading only, as a viewer would.
        using (new FileStream(Bin_Path, FileMode.Open, FileAccess.Read, FileShare.Read))
            Assert.True(BLE_FirmWare_Parser.Try_To_Parse_DFU_Files(Bin_Path, Dat_Path, 0, false, ref Result));
    }

    [Fact]
    public void Bad_Firmware_Packages_Are_Rejected()
    {
        AppSettings.Init();
        Assert.True(AppSettings.Update_DFU_File(Make_Firmware_Zip("good.zip", Bytes(10), Bytes(10), "7"), true));

        // Each broken package lacks one entry: first the dat file, then the hardware type. The
        // last file is plain text under a .zip name.
        Assert.False(AppSettings.Update_DFU_File(Make_Firmware_Zip("nodat.zip", Bytes(10), null, "7"), true));
        Assert.False(AppSettings.Update_DFU_File(Make_Firmware_Zip("notyp.zip", Bytes(10), Bytes(10), null), true));
        Assert.False(AppSettings.Update_DFU_File(Make_Settings_File("notzip.zip", "not a zip"), false));
        // A failed load leaves no packets behind, even though the first call in this test had
        // loaded some.
        Assert.Empty(AppSettings.Programmer_Data.DFU_Data.Commands_List);
    }

    [Fact]
    public void Settings_File_Parameters_Are_Read_Through_The_Ini_Section()
    {
        AppSettings.Init();
        string Ini_Path = Make_Settings_File("settings.ini",
            "[Other]\nParameterID_1=9\n[Parameters Settings]\nParameterID_17=5\n Name=x\nParameterID_20=\nParameterID_21 = abc\n");

        Assert.True(AppSettings.Update_Settings_File(Ini_Path));

        // Only keys under [Parameters Settings] count. The [Other] entry, the key without the
        // ParameterID_ prefix and the empty value are dropped, and spaces around '=' are trimmed,
        // leaving 17=5 and 21=abc.
        Assert.Equal(new[] { "17=5", "21=abc" },
                     AppSettings.Programmer_Data.Parameters_List.Select(p => p.Parameter_ID + "=" + p.Parameter_Value));
    }

    [Fact]
    public void Settings_File_Without_A_Valid_Parameter_Is_Rejected()
    {
        AppSettings.Init();

        // A section whose keys are all unusable (no prefix, a non-numeric ID, an empty value)
        // fails just like a file with no such section.
        Assert.False(AppSettings.Update_Settings_File(Make_Settings_File("bad.ini", "[Parameters Settings]\nSpeed=5\nParameterID_x=1\nParameterID_3=\n")));
        Assert.False(AppSettings.Update_Settings_File(Make_Settings_File("nosection.ini", "[Other]\nParameterID_3=1\n")));
    }
}
