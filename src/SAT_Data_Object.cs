/*
 * Holds one satellite's details as five bytes. The parameterless constructor zeroes them, and the
 * other stores each argument in the matching field without any range check.
 */
using System;

namespace Shadow_Programmer
{
    public class SAT_Data_Object
    {
        public byte S_ID;
        public byte S_Type;
        public byte S_Strangth;
        public byte S_Is_In_Use;
        public byte S_GPS_Fix_Type; 

        public SAT_Data_Object()
        {
            S_ID = 0;
            S_Type = 0;
            S_Strangth = 0;
            S_Is_In_Use = 0;
            S_GPS_Fix_Type = 0; 
        }

        public SAT_Data_Object(byte ID, byte Type, byte Strangth, byte Is_In_Use, byte GPS_Fix_Type)
        {
            S_ID = ID;
            S_Type = Type;
            S_Strangth = Strangth;
            S_Is_In_Use = Is_In_Use;
            S_GPS_Fix_Type = GPS_Fix_Type; 
        }
    }
}
