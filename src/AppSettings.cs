/*
 * Loads a firmware archive and a parameter settings file into the shared static Programmer_Data,
 * recording in its flags whether each load produced usable data. Init must run before either
 * Update method, because both read Programmer_Data outside their try blocks. Update_DFU_File
 * extracts the zip into a fixed temporary folder, finds the .bin, .dat and .TYP entries, and hands
 * them to BLE_FirmWare_Parser, which fills DFU_Data with packets. Update_Settings_File turns each
 * ParameterID_N=value entry of one INI section into a Parameter_Object. Both methods swallow
 * exceptions and report the outcome only through the returned flag.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.IO;
using System.IO.Compression;

namespace Shadow_Programmer
{
    public class AppSettings
    {
        /// <summary>
        /// Shared by all callers; each Update call clears and refills only the part it loads, so a
        /// second DFU load replaces the first without touching the parameters.
        /// </summary>
        public static Programmer_Data_Object Programmer_Data;

        public static void Init()
        {
            Programmer_Data = new Programmer_Data_Object();
        }

        /// <summary>
        /// Returns true only when extraction, file lookup and parsing all succeed and DFU_Data
        /// reports Have_Valid_Data; an exception before parsing lands in the empty catch and leaves
        /// the flag false.
        /// </summary>
        public static bool Update_DFU_File(string File_Path, bool Prefrom_Hardware_Validation)
        {
            try
            {
                // The packet list and the flag are cleared first, so a failed load never leaves
                // packets or a valid flag from the previous archive behind.
                Programmer_Data.DFU_Data.Reset();
                Programmer_Data.Is_Have_Valid_Firmware = false;

                if (File.Exists(File_Path))
                {
                    string Temp_Directory = Get_Temporary_Directory();
                    string BIN_File_Name = "";
                    string DAT_File_Name = "";
                    byte Hardware_Type = 0;

                    // Extraction needs an empty folder, which Get_Temporary_Directory provides by
                    // recreating it; if that method returned "" after its own failure, this call
                    // throws and the catch returns false.
                    ZipFile.ExtractToDirectory(File_Path, Temp_Directory);

                    // A missing entry gives "", which File.Exists rejects in the parser, so the
                    // load fails instead of reading some other path.
                    BIN_File_Name = Get_File_Name_And_Path(Temp_Directory, "*.bin");
                    DAT_File_Name = Get_File_Name_And_Path(Temp_Directory, "*.dat");
                    // A missing or unreadable .TYP gives type 0, which the parser rejects only
                    // when hardware validation is requested.
                    Hardware_Type = Get_Hardware_Type(Get_File_Name_And_Path(Temp_Directory, "*.TYP"));

                    // The flag is only set when parsing succeeds; on failure it stays false.
                    if (BLE_FirmWare_Parser.Try_To_Parse_DFU_Files(BIN_File_Name, DAT_File_Name, Hardware_Type, Prefrom_Hardware_Validation, ref Programmer_Data.DFU_Data))
                    {
                        if (Programmer_Data.DFU_Data.Have_Valid_Data == true)
                        {
                            Programmer_Data.Is_Have_Valid_Firmware = true;
                        }
                        else
                        {
                            Programmer_Data.Is_Have_Valid_Firmware = false;
                        }
                    }

                    // The folder is removed only on this path; if an exception skips it, the next
                    // call's Get_Temporary_Directory deletes the leftovers before extracting.
                    Directory.Delete(Temp_Directory, true);
                }
            }
            catch
            {
            }


            return Programmer_Data.Is_Have_Valid_Firmware;
        }

        /// <summary>
        /// Returns true only if at least one entry produced a parameter and no entry threw; entries
        /// with a zero ID or an empty value are skipped without failing the load.
        /// </summary>
        public static bool Update_Settings_File(string File_Path)
        {
            try
            {
                bool Have_Valid_Parameter    = false;
                bool Have_Invalid_Parameter  = false;

                Programmer_Data.Parameters_List.Clear();
                Programmer_Data.Is_Have_Valid_Parameters_Settings = false;

                if (File.Exists(File_Path))
                {
                    Ini_File_Manager File_Parser = new Ini_File_Manager(File_Path);
                    List<string> Parameters_List = File_Parser.Get_Parameters_From_INI("Parameters Settings");

                    if (Parameters_List != null && Parameters_List.Count > 0)
                    {
                        for (int i = 0; i < Parameters_List.Count; i++)
                        {
                            try
                            {
                                string   Parameter_Str = Parameters_List[i].Trim();
                                // Only the first two fields are used, so "ParameterID_3=a=b"
                                // stores the value "a".
                                string[] Fields_Array  = Parameter_Str.Split('=');

                                if (Fields_Array != null && Fields_Array.Length >= 2)
                                {
                                    // For "ParameterID_17=5" this gives ID 17 and value "5".
                                    ushort Parameter_ID    = Get_Fixed_Parameter_ID(Fields_Array[0]);
                                    string Parameter_Value = Fields_Array[1];

                                    if (Parameter_ID > 0 && Parameter_Value != "" && Parameter_Value != null)
                                    {
                                        Programmer_Data.Parameters_List.Add(new Parameter_Object(Parameter_ID, Parameter_Value));
                                        Have_Valid_Parameter = true;
                                    }
                                }

                            }
                            catch
                            {
                                // Only an exception here, such as from a null entry, marks the
                                // file invalid; a bad ID never reaches this catch because
                                // Get_Fixed_Parameter_ID returns 0 instead of throwing.
                                Have_Invalid_Parameter = true;
                            }
                        }
                    }


                    if (Have_Valid_Parameter == true && Have_Invalid_Parameter == false)
                    {
                        Programmer_Data.Is_Have_Valid_Parameters_Settings = true;
                    }
                }
            }
            catch
            {
            }

            return Programmer_Data.Is_Have_Valid_Parameters_Settings;
        }

        /// <summary>
        /// Removes the 12-character "ParameterID_" marker wherever it occurs and parses the rest,
        /// so "ParameterID_0042" gives 42. Text before the marker is kept, so "xParameterID_5"
        /// becomes "x5" and fails; a missing marker, non-numeric rest or a value above 65535 gives
        /// 0, which the caller treats as no ID.
        /// </summary>
        static ushort Get_Fixed_Parameter_ID(string Parameter_ID_Str)
        {
            try
            {

                if (Parameter_ID_Str != null && Parameter_ID_Str != "")
                {
                    int Index = Parameter_ID_Str.IndexOf("ParameterID_");

                    if (Index >= 0)
                    {
                        string Fixed_Str     = Parameter_ID_Str.Remove(Index, 12);
                        return Convert.ToUInt16(Fixed_Str);
                    }
                }
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Reads the whole file and parses its trimmed text as a byte: "3\r\n" gives 3, while a
        /// missing file, empty text or "300" gives 0.
        /// </summary>
        static byte Get_Hardware_Type(string Hardware_File_Name_And_Path)
        {
            try
            {
                if (File.Exists(Hardware_File_Name_And_Path))
                {
                    StreamReader File_Parser;                    
                    File_Parser = new StreamReader(Hardware_File_Name_And_Path);
                    File_Parser.BaseStream.Position = 0;
                    string Hardware_Str = File_Parser.ReadToEnd();
                    File_Parser.Close();

                    Hardware_Str = Hardware_Str.Trim();
                    if(Hardware_Str != null && Hardware_Str != "")
                    {
                        return Convert.ToByte(Hardware_Str);
                    }

                }

            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Always uses the same Result_ZIP_Files folder under the user's temp path and deletes any
        /// earlier copy first, since extracting over existing files throws and old entries could be
        /// picked up by the wildcard lookups. On failure it shows the error and returns "".
        /// </summary>
        static string Get_Temporary_Directory()
        {
            try
            {
                string Temporary_Directory_Path = Path.Combine(Path.GetTempPath(), "Result_ZIP_Files");

                if (Directory.Exists(Temporary_Directory_Path))
                {
                    Directory.Delete(Temporary_Directory_Path, true);
                }

                Directory.CreateDirectory(Temporary_Directory_Path);

                return Temporary_Directory_Path;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

            return "";
        }   

        /// <summary>
        /// Returns the first match for the wildcard, or "" when nothing matches or the folder can't
        /// be read; with several matches, which one is first follows the order Directory.GetFiles
        /// returns, which is not guaranteed.
        /// </summary>
        static string Get_File_Name_And_Path(string path, string filter)
        {
            try
            {
                string[] Files = Directory.GetFiles(path, filter);

                if (Files != null && Files.Length > 0)
                {
                    return Files[0];
                }
            }
            catch
            {
            }

            return "";
        }
    }
}
