using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

/// <summary>
/// A socat pty pair: the program opens Program_Port; the far end is played by the device
/// stand-in from stubs/ (Start_Device) or by the test itself (Open_Device_End).
/// </summary>
public sealed class Serial_Line : IDisposable
{
    /// <summary>
    /// A new GUID per instance keeps separate lines from sharing link names.
    /// </summary>
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "shadow_line_" + Guid.NewGuid().ToString("N"));
    public string Program_Port { get { return Path.Combine(Folder, "ttyUSB0"); } }
    string Device_Port { get { return Path.Combine(Folder, "device"); } }
    string Device_Log { get { return Path.Combine(Folder, "device.log"); } }
    Process Socat, Device;

    public Serial_Line()
    {
        Directory.CreateDirectory(Folder);
        Socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Program_Port, Device_Port)) { UseShellExecute = false });
        // Waits up to five seconds for both links to appear, but ignores whether they did.
        Wait_For(() => File.Exists(Program_Port) && File.Exists(Device_Port), 5000);
    }

    public void Start_Device(string Options = "")
    {
        string Stand_In = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/device_stand_in.py"));
        Device = Process.Start(new ProcessStartInfo("bash", string.Format("-c \"exec python3 -u {0} {1} {2} > {3} 2>&1\"", Stand_In, Device_Port, Options, Device_Log)) { UseShellExecute = false });
        Wait_For(() => Log.Contains("device stand-in on"), 5000);
    }

    public string Log { get { return File.Exists(Device_Log) ? File.ReadAllText(Device_Log) : ""; } }

    public SerialPort Open_Device_End()
    {
        SerialPort Port = new SerialPort(Device_Port, 57600);
        Port.Open();
        return Port;
    }

    public static bool Wait_For(Func<bool> Condition, int Milliseconds, Action While_Waiting = null)
    {
        Stopwatch Timer = Stopwatch.StartNew();
        // The condition is tested before the time check, so a condition that turns true late still
        // returns true. Polling runs every 5 ms, with While_Waiting called before each sleep.
        while (!Condition())
        {
            if (Timer.ElapsedMilliseconds > Milliseconds) return false;
            if (While_Waiting != null) While_Waiting();
            Thread.Sleep(5);
        }
        return true;
    }

    public void Dispose()
    {
        foreach (Process P in new[] { Device, Socat })
        {
            if (P != null && !P.HasExited) P.Kill();
        }
        // The device process is killed before socat, then Dispose pauses 100 ms.
        Thread.Sleep(100);
    }
}
