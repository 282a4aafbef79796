using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// One GPS fix of a trip or a debug report: date and time, position in degrees and heading.
    /// </summary>
    public class Trip_GPS_Details_Object
    {
        public UInt16       Year;
        public byte         Month;
        public byte         Day;
        public byte         Hour;
        public byte         Minute;
        public byte         Seconds;
        public double       Latitude;
        public double       Longitude;
        public UInt16       Heading;
    }
}
