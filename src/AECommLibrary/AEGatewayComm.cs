using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace AECommLibrary
{
    /// <summary>
    /// AE Bus through a gateway: a computer that passes the frames between a TCP connection and
    /// one of its serial ports. On connecting, the gateway is told which port and baud rate to
    /// open with one text line: "COM3,19200". Asked with the line "?", it answers the names of
    /// its ports on one line, separated by commas.
    /// </summary>
    public class AEGatewayComm : EthernetComm
    {
        /// <summary>
        /// The TCP port on which a gateway listens.
        /// </summary>
        public const int GatewayTcpPort = 5026;

        /// <summary> True when the gateway runs on another computer (GatewayName), false for this one. </summary>
        public bool RemoteComputer { get; set; }

        /// <summary> The host name or address of the gateway computer. </summary>
        public string GatewayName { get; set; }

        /// <summary> The gateway's serial port that the unit is on. </summary>
        public string ComPort { get; set; }

        /// <summary> The baud rate of that port. </summary>
        public int BaudRate { get; set; } = 19200;

        /// <summary> e.g. "GW1 COM3". </summary>
        public override string CommDetail
        {
            get { return (RemoteComputer ? GatewayName : "localhost") + " " + ComPort; }
        }

        /// <summary>
        /// Asks the gateway at address for the names of its serial ports.
        /// </summary>
        /// <returns>0 on success, else a <see cref="CommError"/> value.</returns>
        public static int GetCommPortList(string address, out string[] ports)
        {
            ports = new string[0];
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult pending = client.BeginConnect(address, GatewayTcpPort, null, null);
                    if (!pending.AsyncWaitHandle.WaitOne(1000) || !client.Connected)
                        return (int)CommError.ConnectFailed;
                    client.EndConnect(pending);

                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 1000;
                    stream.Write(new byte[] { (byte)'?', (byte)'\n' }, 0, 2);
                    string line = new StreamReader(stream, Encoding.ASCII).ReadLine();
                    if (line == null)
                        return (int)CommError.LinkLost;
                    ports = line.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    return 0;
                }
            }
            catch (Exception)
            {
                return (int)CommError.ConnectFailed;
            }
        }

        /// <summary>
        /// Connects to the gateway and has it open the unit's port.
        /// </summary>
        protected override int Open()
        {
            int result = OpenTcp(RemoteComputer ? GatewayName : "localhost", GatewayTcpPort);
            if (result != 0)
                return result;

            byte[] line = Encoding.ASCII.GetBytes(ComPort + "," + BaudRate + "\n");
            LinkStream.Write(line, 0, line.Length);
            LinkStream.Flush();
            return 0;
        }
    }
}
