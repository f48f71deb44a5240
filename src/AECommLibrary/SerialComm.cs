using System;
using System.IO;
using System.IO.Ports;

namespace AECommLibrary
{
    /// <summary>
    /// AE Bus over a serial port (RS-232/RS-485).
    /// </summary>
    public class SerialComm : AEBusComm
    {
        private SerialPort port;

        /// <summary> The name of the port, e.g. "COM1" or "/dev/ttyS0". </summary>
        public string ComPort { get; set; }

        /// <summary> The speed of the port in bits per second. </summary>
        public int BaudRate { get; set; } = 19200;

        /// <summary> e.g. "COM1 19200". </summary>
        public override string CommDetail
        {
            get { return ComPort + " " + BaudRate; }
        }

        /// <summary> Opens the port: 8 data bits, odd parity, one stop bit. </summary>
        protected override int Open()
        {
            return OpenPort(BaudRate, Parity.Odd);
        }

        /// <summary> Opens ComPort at the given speed and parity. </summary>
        protected int OpenPort(int baudRate, Parity parity)
        {
            if (string.IsNullOrEmpty(ComPort))
                return (int)CommError.ConnectFailed;

            port = new SerialPort(ComPort, baudRate, parity, 8, StopBits.One);
            port.ReadTimeout = Timeout;
            port.WriteTimeout = Timeout;
            try
            {
                port.Open();
                LinkStream = port.BaseStream;
            }
            catch (IOException) when (File.Exists(ComPort))
            {
                // A pseudo terminal has no modem lines, so Mono's SerialPort cannot open it.
                port = null;
                LinkStream = PseudoTerminalStream.Open(ComPort);
            }
            LinkStream.ReadTimeout = Timeout;
            return 0;
        }

        /// <summary> Closes the port. </summary>
        protected override void CloseLink()
        {
            base.CloseLink();
            if (port != null)
            {
                try { port.Close(); } catch (Exception) { }
                port = null;
            }
        }

        /// <summary> Drops bytes that a late reply left in the port. </summary>
        protected override void DiscardInput()
        {
            if (port != null && port.BytesToRead > 0)
                port.DiscardInBuffer();
            (LinkStream as PseudoTerminalStream)?.DiscardInput();
        }
    }
}
