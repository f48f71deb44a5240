using System;
using System.Net.Sockets;

namespace AECommLibrary
{
    /// <summary>
    /// AE Bus over a TCP connection to the unit's Ethernet port.
    /// </summary>
    public class EthernetComm : AEBusComm
    {
        /// <summary>
        /// The TCP port on which a unit answers AE Bus frames.
        /// </summary>
        public const int AEBusTcpPort = 5025;

        private TcpClient client;

        /// <summary>
        /// The address (IP or host name) of the unit.
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Ethernet replies are waited for a little longer than serial ones.
        /// </summary>
        public EthernetComm()
        {
            Timeout = 1000;
        }

        /// <summary> The address of the unit. </summary>
        public override string CommDetail
        {
            get { return IpAddress; }
        }

        /// <summary>
        /// Connects to the unit, waiting at most Timeout for it.
        /// </summary>
        protected override int Open()
        {
            return OpenTcp(IpAddress, AEBusTcpPort);
        }

        /// <summary>
        /// Opens the TCP link to host:port.
        /// </summary>
        protected int OpenTcp(string host, int port)
        {
            if (string.IsNullOrEmpty(host))
                return (int)CommError.ConnectFailed;

            client = new TcpClient();
            IAsyncResult pending = client.BeginConnect(host, port, null, null);
            if (!pending.AsyncWaitHandle.WaitOne(Math.Max(Timeout, 1000)) || !client.Connected)
                return (int)CommError.ConnectFailed;
            client.EndConnect(pending);
            client.NoDelay = true;

            NetworkStream stream = client.GetStream();
            stream.ReadTimeout = Timeout;
            stream.WriteTimeout = Timeout;
            LinkStream = stream;
            return 0;
        }

        /// <summary> Closes the socket. </summary>
        protected override void CloseLink()
        {
            base.CloseLink();
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }

        /// <summary> Drops bytes that a late reply left in the socket. </summary>
        protected override void DiscardInput()
        {
            NetworkStream stream = LinkStream as NetworkStream;
            byte[] buffer = new byte[256];
            while (stream != null && stream.DataAvailable)
                stream.Read(buffer, 0, buffer.Length);
        }
    }
}
