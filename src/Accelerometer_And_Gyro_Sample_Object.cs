using System;

namespace Shadow_Programmer
{
    /// <summary>
    /// One black-box sample: the three accelerometer axes and the three gyro axes.
    /// </summary>
    public class Accelerometer_And_Gyro_Sample_Object
    {
        public Int16        Acc_X_Val;
        public Int16        Acc_Y_Val;
        public Int16        Acc_Z_Val;
        public Int16        Gyro_X_Val;
        public Int16        Gyro_Y_Val;
        public Int16        Gyro_Z_Val;
    }
}
