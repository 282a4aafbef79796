/*
 * Wraps the Win32 private-profile functions around the single INI path passed to the constructor.
 * Reads and writes pass straight through. The section helpers read the null-separated lists the
 * API returns into a byte buffer, decode them and split them into strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Shadow_Programmer
{
    public class Ini_File_Manager
    {
        /// <summary>
        /// Every call uses this path, and because it is public, changing it redirects all later
        /// reads and writes.
        /// </summary>
        public string path;

        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32.dll")]
        static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileSectionNames(byte[] lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileSection(string lpAppName, byte[] lpReturnString, int nSize, string lpFileName);  

        public Ini_File_Manager(string INIPath)
        {
            path = INIPath;
        }  

        public void Write_String(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        } 

        public void Write_Int(string Section, string Key, int Value)
        {
            WritePrivateProfileString(Section, Key, Value.ToString(), path);
        } 

        /// <summary>
        /// Values of 1024 characters or more are cut short, because the buffer holds 1024
        /// characters including the terminator.
        /// </summary>
        public string Read_String(string Section, string Key, string Default)
        {
            StringBuilder RetVal = new StringBuilder(1024);
            GetPrivateProfileString(Section, Key, Default, RetVal, 1024, path);
            return RetVal.ToString();
        }

        public int Read_Int(string Section, string Key, int Default)
        {
            return GetPrivateProfileInt(Section, Key, Default, path);
        }

        public string[] Get_Sections()
        {
            Byte[] BufferAllSections = new Byte[10000];
            int bytesreturned = GetPrivateProfileSectionNames(BufferAllSections, 10000, path);
            string Section_Names = Encoding.ASCII.GetString(BufferAllSections, 0, bytesreturned);
            // The API separates names with nulls and ends the list with extra nulls, for example
            // "A\0B\0". Trimming the end nulls before splitting gives {"A","B"}, while an empty
            // file gives {""}.
            return Section_Names.Trim().Trim('\0').Split(new char[] { '\0' });
        }

        public string[] Get_Section_Data(string Section)
        {
            Byte[] BufferAllSections = new Byte[10000];
            int bytesreturned = GetPrivateProfileSection(Section, BufferAllSections, 10000, path);
            string Section_Text = Encoding.ASCII.GetString(BufferAllSections, 0, bytesreturned);
            // Each entry comes back as a key=value line. The same split is applied, so a missing
            // or empty section yields one empty string.
            return Section_Text.Trim().Trim('\0').Split(new char[] { '\0' });
        }

        public List<string> Get_Parameters_From_INI(string Section)
        {
            try
            {
                List<string> Parameters_List = new List<string>();
                FileInfo INI_File_Info = new FileInfo(path);
                Int64 INI_File_Lenght = INI_File_Info.Length;
                // The buffer is sized to the file's length, which sets how much section text the
                // call can return.
                byte[] Temp_INI_Bytes = new byte[INI_File_Lenght];
                int Bytes_Returned = GetPrivateProfileSection(Section, Temp_INI_Bytes, Convert.ToInt32(INI_File_Lenght), path);
                string Section_Text = System.Text.Encoding.Default.GetString(Temp_INI_Bytes, 0, Bytes_Returned);
                string[] Section_Lines = Section_Text.Split('\0');

                // Empty pieces left by the trailing nulls are skipped.
                for (int i = 0; i < Section_Lines.Length; i++)
                    if (Section_Lines[i] != "")
                        Parameters_List.Add(Section_Lines[i]);

                // An empty section, a missing file or any exception returns null rather than an
                // empty list.
                if (Parameters_List.Count > 0)
                    return Parameters_List; 
            }
            catch
            {
            }

            return null; 
        } 
    }
}
