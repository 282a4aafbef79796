/*
 * Gathers what was loaded from the chosen firmware and settings files, with one flag per part
 * telling whether it loaded.
 */
using System.Collections.Generic;

namespace Shadow_Programmer
{
    /// <summary>
    /// What the chosen files hold: the firmware packets and the settings to write.
    /// </summary>
    public class Programmer_Data_Object
    {
        public DFU_Manager_Object           DFU_Data;
        public List<Parameter_Object>       Parameters_List;
        public bool                         Is_Have_Valid_Firmware;
        public bool                         Is_Have_Valid_Parameters_Settings;

        /// <summary>
        /// Both containers start empty and both flags false, so a fresh object reports nothing
        /// loaded until a loader sets them.
        /// </summary>
        public Programmer_Data_Object()
        {
            this.DFU_Data                           = new DFU_Manager_Object();
            this.Parameters_List                    = new List<Parameter_Object>();
            this.Is_Have_Valid_Firmware             = false;
            this.Is_Have_Valid_Parameters_Settings  = false;
        }
    }
}
