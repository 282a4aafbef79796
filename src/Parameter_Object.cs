namespace Shadow_Programmer
{
    /// <summary>
    /// One device setting from the settings file.
    /// </summary>
    public class Parameter_Object
    {
        public ushort       Parameter_ID;
        public string       Parameter_Value;

        public Parameter_Object(ushort _Parameter_ID, string _Parameter_Value)
        {
            this.Parameter_ID       = _Parameter_ID;
            this.Parameter_Value    = _Parameter_Value;
        }
    }
}
