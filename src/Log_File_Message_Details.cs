/*
 * Pairs one line of log text with a flag that says whether a timestamp should be added when it is
 * written.
 */
using System.Windows.Forms;

namespace Shadow_Programmer
{
    public class Log_File_Message_Details
    {
        public string                       Message_Data;
        public bool                         Add_Time_Stamp;

        public Log_File_Message_Details(string _Message_Data , bool _Add_Time_Stamp)
        {
            this.Message_Data               = _Message_Data;
            this.Add_Time_Stamp             = _Add_Time_Stamp;
        }
    }
}
