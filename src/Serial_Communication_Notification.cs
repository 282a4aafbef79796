/*
 * Carries one event from the serial manager to its listeners. Its values are fixed once through
 * the constructor: description and value text, progress, a display colour, and two flags, one for
 * an error and one for the end of the whole session.
 */
using System.Drawing;

namespace Shadow_Programmer
{
    /// <summary>
    /// One event raised by Serial_Communication_Manager: a grid row, the progress, and whether
    /// the session ends with it.
    /// </summary>
    public class Serial_Communication_Notification
    {
        public string       Notification_Description;
        public string       Notification_Value;
        public int          Notification_Progress_Percentage;
        public Color        Notification_Color;
        public bool         Is_Error_Notification;
        /// <summary>
        /// The save test expects exactly one notification, with this flag set, once the only queued
        /// command is acknowledged.
        /// </summary>
        public bool         Is_Finish_To_Process_All_Session;

        public Serial_Communication_Notification(string _Notification_Description, string _Notification_Value, int _Notification_Progress_Percentage,
                                                 Color _Notification_Color, bool _Is_Error_Notification, bool _Is_Finish_To_Process_All_Session)
        {
            this.Notification_Description           = _Notification_Description;
            this.Notification_Value                 = _Notification_Value;
            this.Notification_Progress_Percentage   = _Notification_Progress_Percentage;
            this.Notification_Color                 = _Notification_Color;
            this.Is_Error_Notification              = _Is_Error_Notification;
            this.Is_Finish_To_Process_All_Session   = _Is_Finish_To_Process_All_Session;
        }
    }
}
