namespace Shadow_Programmer
{
    /// <summary>
    /// Base of the parsed details of a device message.
    /// </summary>
    public abstract class Message_Details_Base_Object
    {
        public        abstract      byte                Get_Message_Type();
    }
}
