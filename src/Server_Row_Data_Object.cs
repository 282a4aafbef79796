/*
 * Holds one raw data row plus a flag that marks it as received or not.
 */
namespace Shadow_Programmer
{
    public class Server_Row_Data_Object
    {
        public string               Message_Data;
        public bool                 Is_Data_Recieved;


        public Server_Row_Data_Object(string _Message_Data , bool _Is_Data_Recieved)
        {
            this.Message_Data          = _Message_Data;
            this.Is_Data_Recieved      = _Is_Data_Recieved;
        }
    }
}
