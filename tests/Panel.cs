using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace TALBETO.Tests
{
    /// <summary>
    /// The keypad panel stand-in (stubs/panel/panel.py, copied beside the tests) on the far side of a pty
    /// that socat links at /dev/ttyUSB&lt;N&gt;, N unique to this process and instance. The test host runs with
    /// the modem-line library preloaded (panel.runsettings), so SerialPort opens the link like a COM port.
    /// </summary>
    public sealed class Panel : IDisposable
    {
        static int count;
        readonly Process socat;
        readonly string dump = Path.GetTempFileName();

        /// <summary>The /dev/ttyUSB* link the editor opens; SerialPort.GetPortNames() lists it.</summary>
        public readonly string PortName;

        /// <summary>A port with nothing behind it: its far end never reads or answers.</summary>
        public Panel() : this(null, 0)
        {
        }

        public Panel(string identity, int replyLength)
        {
            PortName = "/dev/ttyUSB" + (Process.GetCurrentProcess().Id * 10 + count++ % 10);
            string device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.py");
            string far = identity == null ? "sleep 3600" : "python3 " + device + " " + identity + " " + replyLength + " " + dump;
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + PortName + " EXEC:\"" + far + "\"")
                { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(PortName); i++)
                Thread.Sleep(50);
        }

        /// <summary>The frames the panel stored, in order.</summary>
        public List<byte[]> Blocks
        {
            get
            {
                return File.ReadAllLines(dump).Select(l => l.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray()).ToList();
            }
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(PortName);
            File.Delete(dump);
        }
    }
}
