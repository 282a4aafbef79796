using System.Collections.Generic;

namespace Shadow_Programmer
{
    /// <summary>
    /// Holds one packet of blackbox samples: its number, sample count, last-packet flag and sample
    /// list, plus optional GPS time, position, heading and speed. Every GPS getter returns ""
    /// unless the with-GPS flag is nonzero. This lets packets without GPS display blank fields
    /// instead of zeros.
    /// </summary>
    public class Internal_Safety_BlackBox_Data_Packet : Message_Details_Base_Object
    {

        public ushort                                       Packet_Number;
        public ushort                                       Packet_Total_Samples;
        public byte                                         Is_Last_Packet;
        public List<Accelerometer_And_Gyro_Sample_Object>   Packet_Samples_List;
        public GPS_TimeStamp_Details_Object                 GPS_Date_And_Time;
        public int                                          GPS_Lat;
        public int                                          GPS_Long;
        public ushort                                       GPS_Heading;
        public byte                                         GPS_Speed;
        public byte                                         Is_Binary_BlackBox_Packet_Data_With_GPS;

        public Internal_Safety_BlackBox_Data_Packet()
        {
            this.Packet_Number      = 0;
            this.Packet_Total_Samples   = 0;
            this.Is_Last_Packet         = 0;
            this.Packet_Samples_List    = new List<Accelerometer_And_Gyro_Sample_Object>();
            this.GPS_Date_And_Time  = new GPS_TimeStamp_Details_Object();
            this.Is_Binary_BlackBox_Packet_Data_With_GPS  = 0;
            this.GPS_Lat        = 0;
            this.GPS_Long       = 0;
            this.GPS_Heading    = 0;
            this.GPS_Speed      = 0;
        }

        public string   Get_GPS_Dat_And_Time_As_String()
        {
            if(this.Is_Binary_BlackBox_Packet_Data_With_GPS > 0)
            {
                return Global_Functions.Get_EDT_Object_As_String(this.GPS_Date_And_Time);
            }
            return "";
        }

        /// <summary>
        /// Divides the stored integer by 1,000,000 and prints six decimal places in the current
        /// culture. For example, 32123456 gives "32.123456" and -34500000 gives "-34.500000".
        /// </summary>
        public string   Get_GPS_Lat_Or_Long_As_String(bool Is_Lat)
        {
            if (this.Is_Binary_BlackBox_Packet_Data_With_GPS > 0)
            {
                double Coordinate = 0;
                if (Is_Lat)
                {
                    Coordinate = System.Convert.ToDouble(this.GPS_Lat);
                }
                else
                {
                    Coordinate = System.Convert.ToDouble(this.GPS_Long);
                }

                Coordinate = Coordinate / 1000000.0;
                return Coordinate.ToString("0.000000");
            }

            return "";
        }

        public string   Get_GPS_Heading_As_String()
        {
            if (this.Is_Binary_BlackBox_Packet_Data_With_GPS > 0)
            {
                return this.GPS_Heading.ToString();
            }
            return "";
        }

        public string   Get_GPS_Speed_As_String()
        {
            if (this.Is_Binary_BlackBox_Packet_Data_With_GPS > 0)
            {
                return this.GPS_Speed.ToString();
            }
            return "";
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.INTERNAL_SAFETY_BLACKBOX_DATA_MESSAGE;
        }
    }
}
