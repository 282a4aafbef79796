namespace Shadow_Programmer
{
    /// <summary>
    /// A parameter as the device reports it; the value is kept as raw text.
    /// </summary>
    public class Parameter_Request_Message
    {
        public ushort            Parameter_ID;
        public string            Parameter_Value;

        public Parameter_Request_Message()
        {
            this.Parameter_ID       = 0;
            this.Parameter_Value    = "";
        }

        public        override      string              ToString()
        {
            return string.Format("ID:{0}, Value:{1}", this.Parameter_ID, this.Parameter_Value);
        }
    }
}
