using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shadow_Programmer;

/// <summary>
/// Drives Form1 as a user does: ticks its boxes, picks the port and clicks Start or Stop, while
/// keeping its message loop running; it records the grid rows and the pop-ups shown.
/// </summary>
public sealed class Window_Driver : IDisposable
{
    public readonly Form1 Window = new Form1();
    public readonly List<string> Pop_Ups = new List<string>();
    readonly HashSet<Form> Seen = new HashSet<Form>();

    public Window_Driver()
    {
        Window.Show();
        Pump();
    }

    public CheckBox Box(string Name)
    {
        return (CheckBox)Window.Controls.Find(Name, true)[0];
    }

    ToolStripItem Menu_Item(string Name)
    {
        return ((MenuStrip)Window.Controls.Find("mainMenu", true)[0]).Items[Name];
    }

    public void Tick(params string[] Names)
    {
        foreach (string Name in Names)
        {
            Box(Name).Enabled = true;
            Box(Name).Checked = true;
        }
    }

    public void Untick(params string[] Names)
    {
        foreach (string Name in Names) Box(Name).Checked = false;
    }

    public void Choose_Port(string Port)
    {
        ToolStripComboBox Ports = (ToolStripComboBox)Menu_Item("Comm_Ports_ComboBox");
        Ports.Items.Add(Port);
        Ports.SelectedItem = Port;
    }

    public bool Session_Active { get { return Menu_Item("Stop_Session_Button").Enabled; } }

    public void Start() { Menu_Item("Start_Session_Button").PerformClick(); Pump(); }

    public void Stop() { Menu_Item("Stop_Session_Button").PerformClick(); Pump(); }

    /// <summary>Clicks Start and runs the window until the session is over.</summary>
    public bool Run_Session(int Milliseconds)
    {
        Start();
        return Serial_Line.Wait_For(() => !Session_Active, Milliseconds, Pump);
    }

    /// <summary>The grid's rows as "description | value".</summary>
    public List<string> Rows
    {
        get
        {
            DataGridView Grid = (DataGridView)Window.Controls.Find("Operation_Status_Grid", true)[0];
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " | " + r.Cells[2].Value).ToList();
        }
    }

    /// <summary>One round of the message loop; a new pop-up is noted as "red: text" or "blue: text".</summary>
    public void Pump()
    {
        Application.DoEvents();
        foreach (Form Open in Application.OpenForms.Cast<Form>().Where(f => f is PopUp && Seen.Add(f)).ToList())
        {
            Pop_Ups.Add((Open.BackColor == Color.Red ? "red: " : "blue: ") + Open.Controls.Find("MainTextBox", true)[0].Text);
        }
    }

    public void Dispose()
    {
        foreach (Form Open in Application.OpenForms.Cast<Form>().Where(f => f is PopUp).ToList()) Open.Close();
        Window.Close();
        Window.Dispose();
        Serial_Communication_Manager.Disconnect();
    }
}
