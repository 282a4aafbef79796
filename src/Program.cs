using System;
using System.Windows.Forms;

namespace Shadow_Programmer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Arguments)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form1 is the main window, and the application ends when it closes.
            Application.Run(new Form1());
        }
    }
}
