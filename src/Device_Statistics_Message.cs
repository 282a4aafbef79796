/*
 * Holds a device's activity counters, in seconds, and its connection and GPS fix counters. From
 * the seconds counters it estimates how much battery is left.
 */
namespace Shadow_Programmer
{
    public class Device_Statistics_Message : Message_Details_Base_Object
    {
        public uint     Total_Seconds_Device_Is_Active;
        public uint     Total_Seconds_Modem_Is_Active;
        public uint     Total_Seconds_External_GPS_Is_Active;
        public ushort   Total_Seconds_Enet_Is_Active;
        public ushort   Total_Seconds_Button_Is_Active;
        public ushort   Total_Seconds_LEDs_Is_Active;
        public ushort   Total_Succsessfully_Server_Connection;
        public ushort   Total_Error_Server_Connection;
        public ushort   Total_Succsessfully_Find_GPS_Location;
        public ushort   Total_Errors_Find_GPS_Location;

        public Device_Statistics_Message()
        {
            this.Total_Seconds_Device_Is_Active             = 0;
            this.Total_Seconds_Modem_Is_Active              = 0;
            this.Total_Seconds_External_GPS_Is_Active       = 0;
            this.Total_Seconds_Enet_Is_Active               = 0;
            this.Total_Seconds_Button_Is_Active             = 0;
            this.Total_Seconds_LEDs_Is_Active               = 0;
            this.Total_Succsessfully_Server_Connection      = 0;
            this.Total_Error_Server_Connection              = 0;
            this.Total_Succsessfully_Find_GPS_Location      = 0;
            this.Total_Errors_Find_GPS_Location             = 0;
        }

        /// <summary>
        /// Sums a weighted product for each seconds counter: the modem flag chooses a weight of 110
        /// or 140, the GPS flag chooses 33 or 25, and the device time is weighted by 20 and divided
        /// by 1000. The sum is then taken as a share of capacity × 3600. Example: 1000 mAh with the
        /// modem flag false and 1000 modem seconds gives 140000 / 3600000 × 100 ≈ 3.89. The result
        /// is 96.1, returned as "96.1 % ".
        /// </summary>
        public string Get_Battery_Used_Percentage(int Battery_MiliAmperHour , bool Is_Altair_Modem, bool Is_UBLOX_GPS)
        {
            double Battery_Capacity_Mah         = System.Convert.ToDouble(Battery_MiliAmperHour) * 3600.0; // Convert to mili ampper per second
            double Device_Power_Consumption_Mah = 0;

            // Calculate Modem Power Consumption 
            if(Is_Altair_Modem)
            {
                Device_Power_Consumption_Mah    += 110.0 * System.Convert.ToDouble(this.Total_Seconds_Modem_Is_Active);
            }
            else
            {
                Device_Power_Consumption_Mah    += 140.0 * System.Convert.ToDouble(this.Total_Seconds_Modem_Is_Active);
            }

            // Calculate GPS Power Consumption
            if(Is_UBLOX_GPS)
            {
                Device_Power_Consumption_Mah    += 33 * System.Convert.ToDouble(this.Total_Seconds_External_GPS_Is_Active);
            }
            else
            {
                Device_Power_Consumption_Mah    += 25 * System.Convert.ToDouble(this.Total_Seconds_External_GPS_Is_Active);
            }

            // Calculate Enet Power Consumption
            Device_Power_Consumption_Mah    +=  2.1 * System.Convert.ToDouble(this.Total_Seconds_Enet_Is_Active);

            // Calculate Button Power Consumption
            Device_Power_Consumption_Mah    += 1.1  * System.Convert.ToDouble(this.Total_Seconds_Button_Is_Active);

            // Calculate LED Power Consumption
            Device_Power_Consumption_Mah    += 1.5  * System.Convert.ToDouble(this.Total_Seconds_LEDs_Is_Active);

            // Calculate Awake Consumption
            Device_Power_Consumption_Mah    += 20.0 * System.Convert.ToDouble(this.Total_Seconds_Device_Is_Active) / 1000.0;

            // A capacity of 0 makes this NaN or infinity. Both fail the test below, so the result
            // is "0.0 % ".
            double Battery_Percengtage      = (Device_Power_Consumption_Mah / Battery_Capacity_Mah) * 100.0;

            // Below 100 the result is the part left, e.g. 20 used gives "80.0 % ". At 100 or above
            // nothing is left.
            if (Battery_Percengtage < 100)
            {
                Battery_Percengtage = 100 - Battery_Percengtage;
            }
            else
            {
                Battery_Percengtage = 0;
            }

            // Formats with one decimal place in the current culture, so the decimal separator can
            // vary by locale.
            return Battery_Percengtage.ToString("0.0") + " % ";
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)(Messages_Types_Enum.DEVICE_STATISTICS_MESSAGE);
        }
    }
}
