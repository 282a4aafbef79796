using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// One GPS fix of a trip or a debug report: its date and time, position in degrees and
    /// heading.
    /// </summary>
    public class Trip_GPS_Details_Object : GPS_TimeStamp_Details_Object
    {
        public double       Latitude;
        public double       Longitude;
        public UInt16       Heading;
    }
}
