using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace AECommLibrary
{
    /// <summary>
    /// Raised after each command, with the command data and its reply.
    /// </summary>
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    /// <summary>
    /// Raised when too many commands in a row have failed and the link is given up.
    /// </summary>
    public delegate void BadDisconnectEventHandler(object sender, BadDisconnectEventArgs e);

    /// <summary>
    /// The base of every connection to a unit: sends AE Bus commands and hands back the replies.
    /// A bare AEBusComm has no link; the transports (EthernetComm, SerialComm, USBComm,
    /// AEGatewayComm, SimulationComm) derive from it.
    /// </summary>
    public class AEBusComm
    {
        #region Constants and Enums

        /// <summary>
        /// The result of a command that succeeded.
        /// </summary>
        public const int STAT_SUCCESS = 0;

        /// <summary>
        /// Results of Execute.
        /// </summary>
        public enum ResultCodes
        {
            Success = 0
        }

        /// <summary>
        /// The unit's logs, as named in the logging commands.
        /// </summary>
        public enum LogID : byte
        {
            InternalLog = 0,
            CommLog = 1
        }

        /// <summary>
        /// The settings of a unit's log, as named in the logging commands.
        /// </summary>
        public enum LogParamID : byte
        {
            LogEnabled = 0,
            LogMemoryMode = 3,
            LogMemoryBufferMode = 4,
            LogProcessStatusMask = 5
        }

        #endregion

        #region Fields

        /// <summary>
        /// Serializes commands: the timed update thread and the windows share one link.
        /// </summary>
        private readonly object executeLock = new object();

        #endregion

        #region Events

        /// <summary> Raised when the link is opened. </summary>
        public event EventHandler Connected;

        /// <summary> Raised by Close before the link is closed; a handler may cancel it (e.Cancel). </summary>
        public event CancelEventHandler Disconnecting;

        /// <summary> Raised when the link is closed. </summary>
        public event EventHandler Disconnected;

        /// <summary> Raised when MaxCommErrors commands in a row failed and StopAfterMaxCommErrors is set. </summary>
        public event BadDisconnectEventHandler BadDisconnect;

        /// <summary> Raised after every command. </summary>
        public event CommandEventHandler CommandExecuted;

        #endregion

        #region Properties

        /// <summary>
        /// The number of failed commands in a row after which the link is given up.
        /// </summary>
        public int MaxCommErrors { get; set; } = 5;

        /// <summary>
        /// When set, MaxCommErrors failed commands in a row close the link as a bad disconnect.
        /// </summary>
        public bool StopAfterMaxCommErrors { get; set; }

        /// <summary>
        /// Set when the link was given up after too many errors; cleared by Connect.
        /// </summary>
        public bool BadDisconnectFlag { get; protected set; }

        /// <summary>
        /// The number of commands in a row that failed with a communication error.
        /// </summary>
        public int CommErrors { get; protected set; }

        /// <summary>
        /// The time to wait for a reply, in milliseconds.
        /// </summary>
        public int Timeout { get; set; } = 500;

        /// <summary>
        /// The AE Bus address of the unit.
        /// </summary>
        public byte AEBusAddress { get; set; } = 1;

        /// <summary>
        /// True while the link is open.
        /// </summary>
        public virtual bool IsConnected
        {
            get { return LinkStream != null; }
        }

        /// <summary>
        /// A short description of the link, for display.
        /// </summary>
        public virtual string CommDetail
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The open link of a stream transport; null when closed.
        /// </summary>
        protected Stream LinkStream { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the link.
        /// </summary>
        /// <returns>0 on success, else a <see cref="CommError"/> value.</returns>
        public virtual int Connect()
        {
            if (IsConnected)
                return 0;

            BadDisconnectFlag = false;
            CommErrors = 0;

            int result;
            try
            {
                result = Open();
            }
            catch (Exception)
            {
                result = (int)CommError.ConnectFailed;
            }

            if (result != 0)
            {
                CloseLink();
                return result;
            }

            Connected?.Invoke(this, EventArgs.Empty);
            return 0;
        }

        /// <summary>
        /// Closes the link unless a Disconnecting handler cancels; raises Disconnected if it was
        /// open.
        /// </summary>
        public virtual void Close()
        {
            if (IsConnected && Disconnecting != null)
            {
                CancelEventArgs e = new CancelEventArgs();
                Disconnecting(this, e);
                if (e.Cancel)
                    return;
            }
            CloseAndNotify();
        }

        /// <summary>
        /// Closes the link; raises Disconnected if it was open.
        /// </summary>
        private void CloseAndNotify()
        {
            bool wasConnected;
            lock (executeLock)
            {
                wasConnected = IsConnected;
                CloseLink();
            }

            if (wasConnected)
                Disconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes every handler of this object's events.
        /// </summary>
        public void ClearEventSubscriptions()
        {
            Connected = null;
            Disconnecting = null;
            Disconnected = null;
            BadDisconnect = null;
            CommandExecuted = null;
        }

        /// <summary>
        /// Sends a command, then reads and checks its reply: every AE Bus command is answered, a
        /// read with its data and a set with its CSR. Fills data.ReceivedData, ReceivedDataLength,
        /// CSR and ElapsedMilliseconds. Callers pass waitForResponse false for the fast data polls
        /// (Fast DAQ status and pages); those are not reported through CommandExecuted.
        /// </summary>
        /// <returns>0 on success, the CSR when the unit refused the command, or a (negative)
        /// <see cref="CommError"/> value.</returns>
        public int Execute(AEBusCmdData data, bool waitForResponse = true)
        {
            int result;
            Stopwatch watch = Stopwatch.StartNew();

            lock (executeLock)
            {
                if (!IsConnected)
                {
                    result = (int)CommError.NotConnected;
                }
                else
                {
                    byte[] reply = null;
                    result = Transfer(AEBusPacket.Build(AEBusAddress, data.Command, data.SendData), out reply);
                    if (result == 0)
                        result = TakeReply(data, reply);

                    if (result < 0)
                        CommErrors++;
                    else
                        CommErrors = 0;
                }

                if (result < 0)
                    SetReply(data, result, new byte[0]);
                data.ElapsedMilliseconds = watch.ElapsedMilliseconds;
            }

            if (waitForResponse)
                CommandExecuted?.Invoke(this, new CommandEventArgs { CommandData = data });

            if (result < 0 && StopAfterMaxCommErrors && CommErrors >= MaxCommErrors && IsConnected)
            {
                BadDisconnectFlag = true;
                BadDisconnect?.Invoke(this, new BadDisconnectEventArgs { Error = (CommError)result });
                CloseAndNotify();
            }

            return result;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Opens the transport. A bare AEBusComm has none.
        /// </summary>
        protected virtual int Open()
        {
            return (int)CommError.NotConnected;
        }

        /// <summary>
        /// Releases the transport.
        /// </summary>
        protected virtual void CloseLink()
        {
            if (LinkStream != null)
            {
                try { LinkStream.Dispose(); } catch (Exception) { }
                LinkStream = null;
            }
        }

        /// <summary>
        /// Drops bytes left on the link by an earlier reply that came too late.
        /// </summary>
        protected virtual void DiscardInput()
        {
        }

        /// <summary>
        /// Writes one frame on the link and reads the reply frame.
        /// </summary>
        /// <returns>0 or a <see cref="CommError"/> value.</returns>
        protected virtual int Transfer(byte[] frame, out byte[] reply)
        {
            reply = null;
            try
            {
                DiscardInput();
                LinkStream.Write(frame, 0, frame.Length);
                LinkStream.Flush();
                reply = AEBusPacket.Read(LinkStream);
                return 0;
            }
            catch (TimeoutException)
            {
                return (int)CommError.Timeout;
            }
            catch (IOException e)
            {
                SocketException socketError = e.InnerException as SocketException;
                if (socketError != null && (socketError.SocketErrorCode == SocketError.TimedOut || socketError.SocketErrorCode == SocketError.WouldBlock))
                    return (int)CommError.Timeout;
                return (int)CommError.LinkLost;
            }
            catch (ObjectDisposedException)
            {
                return (int)CommError.LinkLost;
            }
            catch (InvalidOperationException)
            {
                return (int)CommError.LinkLost;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks a reply frame (checksum, address, command, CSR) and hands its data to the command.
        /// </summary>
        private int TakeReply(AEBusCmdData data, byte[] frame)
        {
            byte address, command;
            byte[] payload;
            int result = AEBusPacket.Parse(frame, out address, out command, out payload);
            if (result != 0)
                return result;
            if (address != AEBusAddress || command != data.Command || payload.Length < 1)
                return (int)CommError.BadReply;

            byte[] received = new byte[payload.Length - 1];
            Array.Copy(payload, 1, received, 0, received.Length);
            SetReply(data, payload[0], received);
            return payload[0];
        }

        private static void SetReply(AEBusCmdData data, int csr, byte[] received)
        {
            data.CSR = csr;
            data.ReceivedData = received;
            data.ReceivedDataLength = received.Length;
        }

        #endregion
    }
}
