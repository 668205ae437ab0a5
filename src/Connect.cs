using System;
using System.IO.Ports;

namespace TALBETO
{
    /// <summary>
    /// Serial helper for the ID scan: keeps the line settings, sends the panel's READ request and
    /// reads back its reply as "HH-HH-…" text.
    /// </summary>
    public class Connect
    {
        private readonly SerialPort port;

        // Only stores the settings: callers build it with the "中斷" entry too.
        public Connect(string portName, string baud, string parity, string dataBits, string stopBits)
        {
            port = new SerialPort(portName, int.Parse(baud),
                parity == "o" ? Parity.Odd : parity == "e" ? Parity.Even : Parity.None,
                int.Parse(dataBits), stopBits == "2" ? StopBits.Two : StopBits.One);
            port.ReadTimeout = 500;
        }

        public void WriteId(string portName)
        {
            port.PortName = portName;
            if (!port.IsOpen) port.Open();
            // The READ request the forms send before a load.
            byte[] request = new byte[122];
            byte[] head = { 0x0A, 0xAA, 0xA0, 0x17, 0x0D, 0xFE, 0x00, 0x52, 0x45, 0x41, 0x44, 0x2D, 0x45, 0x40 };
            for (int i = 0; i < request.Length; i++) request[i] = i < head.Length ? head[i] : (byte)0xFF;
            port.Write(request, 0, request.Length);
        }

        /// <summary>
        /// Reads until the panel stops sending; "" when nothing came.
        /// </summary>
        public string receiveData()
        {
            var bytes = new System.Collections.Generic.List<byte>();
            try
            {
                while (true) bytes.Add((byte)port.ReadByte());
            }
            catch (Exception)
            {
            }
            finally
            {
                if (port.IsOpen) port.Close();
            }
            return BitConverter.ToString(bytes.ToArray());
        }

        public string[] getCOMports()
        {
            return SerialPort.GetPortNames();
        }
    }
}
