/*
 * Carries the blackbox packets collected for one device, keyed by its IMEI, as a message whose
 * type byte is CLIENT_BLACKBOX_DATA_OBJECT.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    public class Client_BlackBox_Data_Object : Message_Details_Base_Object
    {

        public string                                       Device_IMEI;
        public List<Internal_Safety_BlackBox_Data_Packet>   BlackBox_Packets_List;

        public Client_BlackBox_Data_Object(string _Device_IMEI)
        {
            this.Device_IMEI = _Device_IMEI;
            this.BlackBox_Packets_List = new List<Internal_Safety_BlackBox_Data_Packet>();
        }

        /// <summary>
        /// Makes a shallow copy: the list is new, but the packet objects inside it are shared with
        /// Obj. A null Obj leaves both fields null.
        /// </summary>
        public Client_BlackBox_Data_Object(Client_BlackBox_Data_Object Obj)
        {
            if(Obj != null)
            {
                this.Device_IMEI = Obj.Device_IMEI;
                this.BlackBox_Packets_List = new List<Internal_Safety_BlackBox_Data_Packet>(Obj.BlackBox_Packets_List);
            }
        }

        public        override      byte                Get_Message_Type()
        {
            return (byte)(Messages_Types_Enum.CLIENT_BLACKBOX_DATA_OBJECT);
        }
    }
}
