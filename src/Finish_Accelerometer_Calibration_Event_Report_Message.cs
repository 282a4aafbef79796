namespace Shadow_Programmer
{
    /// <summary>
    /// Reports the result of an accelerometer calibration, with the new threshold and duration. The
    /// description is built once in the constructor from these bytes. Changing the fields afterward
    /// does not update it.
    /// </summary>
    public class Finish_Accelerometer_Calibration_Event_Report_Message : Message_Details_Base_Object
    {

        public byte       Is_Finish_Succsesfully;
        public byte       New_Treshold_Value;
        public byte       New_Duration_Value;
        public string     Event_Description;

        public Finish_Accelerometer_Calibration_Event_Report_Message(byte _Is_Finish_Succsesfully, byte  _New_Treshold_Value, byte _New_Duration_Value)
        {
            this.Is_Finish_Succsesfully = _Is_Finish_Succsesfully;
            this.New_Treshold_Value     = _New_Treshold_Value;
            this.New_Duration_Value     = _New_Duration_Value;


            // Any nonzero flag counts as success. For example, the arguments (1, 10, 20) give
            // "Succsessfully Finish Accelerometer Calibration, Treshold(10),Duration(20)", and a
            // flag of 0 gives the "Error On" form.
            if (this.Is_Finish_Succsesfully > 0)
            {
                this.Event_Description = string.Format("Succsessfully Finish Accelerometer Calibration, Treshold({0}),Duration({1})",this.New_Treshold_Value.ToString(),this.New_Duration_Value.ToString());
            }
            else
            {
                this.Event_Description = string.Format("Error On Accelerometer Calibration, Treshold({0}),Duration({1})", this.New_Treshold_Value.ToString(), this.New_Duration_Value.ToString());
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)Messages_Types_Enum.FINISH_ACCELEROMETER_CALIBRATION_EVENT;
        }
    }
}
