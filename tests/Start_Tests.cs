/*
 * Opens the main window on its own and checks its start-up state: the title, the two options
 * ticked by default, the three programming options disabled, and a port list that matches the
 * system's serial ports.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Shadow_Programmer;
using Xunit;

// The program keeps its state in static classes, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Start_Tests
{
    static CheckBox Box(Form Window, string Name)
    {
        return (CheckBox)Window.Controls.Find(Name, true)[0];
    }

    [Fact]
    public void Window_Opens_With_Title_And_Start_Up_Choices()
    {
        using (Form1 Window = new Form1())
        {
            Window.Show();
            Application.DoEvents();

            Assert.Equal("Shadow Programmer Version 2.0.0", Window.Text);
            Assert.True(Box(Window, "Read_Device_Version_CheckBox").Checked);
            Assert.True(Box(Window, "Force_Server_Connection_CheckBox").Checked);
            Assert.False(Box(Window, "Programm_Firmware_CheckBox").Enabled);
            Assert.False(Box(Window, "Programm_Settings_CheckBox").Enabled);
            Assert.False(Box(Window, "Read_Device_Settings_CheckBox").Enabled);

            ToolStripComboBox Ports = (ToolStripComboBox)((MenuStrip)Window.Controls.Find("mainMenu", true)[0]).Items["Comm_Ports_ComboBox"];
            Assert.Equal(SerialPort.GetPortNames().Length, Ports.Items.Count);
            // The first port should be selected when at least one exists; on a machine with no
            // serial ports the index is -1, meaning nothing is selected.
            Assert.Equal(Ports.Items.Count > 0 ? 0 : -1, Ports.SelectedIndex);
        }
    }
}
