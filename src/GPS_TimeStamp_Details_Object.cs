using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// A GPS date and time, with the full year.
    /// </summary>
    public class GPS_TimeStamp_Details_Object
    {
        public UInt16       Year;
        public byte         Month;
        public byte         Day;
        public byte         Hour;
        public byte         Minute;
        public byte         Seconds;
    }
}
