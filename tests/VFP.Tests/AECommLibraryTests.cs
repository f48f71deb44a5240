/*
 * Tests the AE Bus frame format and the connection classes against an in-process simulated unit, a
 * unit process on the local TCP port and a pseudo terminal in front of that unit. Through
 * IClassFixture, one AEBusUnitFixture serves the whole test class: the unit and the serial link
 * start before the first test and stop after the last. The frame and checksum tests use
 * SimulationComm alone. The Ethernet, gateway and serial tests reach the fixture's unit, which
 * reports firmware 7434665 and revision B00, the values the assertions expect.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// Starts the AE Bus unit stand-in (stubs/AEBusUnit, built first if needed) on 127.0.0.1 unless
    /// one already listens there, and the README's pseudo terminal in front of it (socat at
    /// SerialPort) unless that is there, and stops what it started afterwards.
    /// </summary>
    public class AEBusUnitFixture : IDisposable
    {
        /// <summary>
        /// The path where the pseudo terminal's link appears. The serial test opens it as the
        /// device's port, and the constructor takes its existence to mean a link is already there.
        /// </summary>
        public const string SerialPort = "/dev/ttyUSB0";

        /// <summary>
        /// Null when a unit was already listening; pty is null when the link already existed.
        /// Either way, Dispose kills only processes this fixture started.
        /// </summary>
        private readonly Process unit;
        private readonly Process pty;

        public AEBusUnitFixture()
        {
            unit = Listening() ? null : StartUnit();
            if (!File.Exists(SerialPort))
            {
                // The pseudo terminal relays to the same TCP port the Ethernet tests use, so
                // serial and Ethernet traffic reach one unit.
                pty = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + SerialPort + " tcp:127.0.0.1:" + EthernetComm.AEBusTcpPort) { UseShellExecute = false });
                // Waits at most 50 × 100 ms, about 5 s, for the link to appear; if it never does,
                // the constructor still returns and the serial test fails later.
                for (int i = 0; i < 50 && !File.Exists(SerialPort); i++)
                    Thread.Sleep(100);
            }
        }

        private static Process StartUnit()
        {
            // Walks up from the test binaries' folder until it finds one that holds
            // stubs/AEBusUnit; past the root, dir becomes null and the path falls back to the
            // current folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "AEBusUnit")))
                dir = Path.GetDirectoryName(dir);
            string project = Path.Combine(dir ?? ".", "stubs", "AEBusUnit");
            string exe = Path.Combine(project, "bin", "Debug", "net48", "AEBusUnit.exe");
            // Builds the unit project only when its executable is missing, and waits for the build
            // to end before starting the unit.
            if (!File.Exists(exe))
                Process.Start(new ProcessStartInfo("dotnet", "build -v q \"" + project + "\"") { UseShellExecute = false }).WaitForExit();

            // The firmware and revision arguments set what the unit reports; the serial test
            // expects the device class name Device_7434665_B00, which holds them.
            Process started = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --firmware 7434665 --revision B00")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Polls up to 100 × 100 ms, about 10 s, until the port accepts a connection, and
            // returns the process whether or not it ever does.
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
            return started;
        }

        private static bool Listening()
        {
            try
            {
                // A connection that opens is closed at once by the using block; any
                // SocketException, such as a refused connection, counts as nothing listening.
                using (new TcpClient("127.0.0.1", EthernetComm.AEBusTcpPort))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            foreach (Process started in new[] { pty, unit })
            {
                // HasExited is checked first because a process may already have ended by itself,
                // and Kill is only wanted for a running one.
                if (started != null && !started.HasExited)
                    started.Kill();
            }
            // Killed, socat leaves its link behind.
            if (pty != null)
                File.Delete(SerialPort);
        }
    }

    public class AECommLibraryTests : IClassFixture<AEBusUnitFixture>
    {
        /// <summary>
        /// The simulated unit, with every reply frame's checksum spoiled.
        /// </summary>
        private class BadChecksumComm : SimulationComm
        {
            /// <summary>
            /// Runs the normal simulated exchange, then flips every bit of the reply's last byte,
            /// the checksum, so it can never equal the XOR of the bytes before it. The test below
            /// shows what this gives: CommError.BadChecksum, a negative CSR, no received data and
            /// one counted comm error.
            /// </summary>
            protected override int Transfer(byte[] frame, out byte[] reply)
            {
                int result = base.Transfer(frame, out reply);
                reply[reply.Length - 1] ^= 0xFF;
                return result;
            }
        }

        [Fact]
        public void PacketRoundTrip()
        {
            byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] frame = AEBusPacket.Build(3, 221, data);

            // Header: address 3 and length 7 (long length follows the command), then 221, 8, data.
            Assert.Equal(new byte[] { (3 << 3) | 7, 221, 8, 1, 2, 3, 4, 5, 6, 7, 8 }, frame.Take(frame.Length - 1).ToArray());
            // A frame ends in the XOR of all bytes before it. Here 0x1F ^ 0xDD ^ 0x08 gives 0xCA,
            // the data bytes 1 ^ 2 ^ … ^ 8 give 0x08, and 0xCA ^ 0x08 is 0xC2.
            byte xor = 0;
            for (int i = 0; i < frame.Length - 1; i++)
                xor ^= frame[i];
            Assert.Equal(xor, frame[frame.Length - 1]);

            byte address, command;
            byte[] parsed;
            // Read takes one whole frame from the stream, and Parse splits it back into address,
            // command and data, returning 0 for a well-formed frame.
            Assert.Equal(0, AEBusPacket.Parse(AEBusPacket.Read(new MemoryStream(frame)), out address, out command, out parsed));
            Assert.Equal(3, address);
            Assert.Equal(221, command);
            Assert.Equal(data, parsed);

            // Short data stands in the header; a reply's first data byte is the CSR.
            SimulationComm comm = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
            Assert.Equal(0, comm.Connect());
            // Command 130 returns the firmware number as ASCII text, seven bytes for 7434665.
            AEBusCmdData read = new AEBusCmdData(130);
            Assert.Equal(0, comm.Execute(read, true));
            Assert.Equal(0, read.CSR);
            Assert.Equal("7434665", Encoding.ASCII.GetString(read.ReceivedData, 0, read.ReceivedDataLength));
        }

        [Fact]
        public void BadChecksumIsACommError()
        {
            BadChecksumComm comm = new BadChecksumComm();
            comm.Connect();
            AEBusCmdData data = new AEBusCmdData(164);

            Assert.Equal((int)CommError.BadChecksum, comm.Execute(data, true));
            Assert.True(data.CSR < 0);
            Assert.Equal(0, data.ReceivedDataLength);
            Assert.Equal(1, comm.CommErrors);
        }

        [Fact]
        public void EthernetTalksToTheUnitOnLoopback()
        {
            EthernetComm comm = new EthernetComm { IpAddress = "127.0.0.1" };
            Assert.Equal(0, comm.Connect());
            try
            {
                AEBusCmdData firmware = new AEBusCmdData(130);
                Assert.Equal(0, comm.Execute(firmware, true));
                Assert.Equal("7434665", Encoding.ASCII.GetString(firmware.ReceivedData, 0, firmware.ReceivedDataLength));

                AEBusCmdData write = new AEBusCmdData(8);
                // Command 8 both writes and reads. Sent with two data bytes, it stores 1500; sent
                // empty, it returns the stored value, which BitConverter turns back into a number.
                write.WriteUShort(1500);
                Assert.Equal(0, comm.Execute(write, true));
                AEBusCmdData read = new AEBusCmdData(8);
                Assert.Equal(0, comm.Execute(read, true));
                Assert.Equal(1500, BitConverter.ToUInt16(read.ReceivedData, 0));
            }
            finally
            {
                // Closed in finally so that a failed assertion does not leave the socket to the
                // shared unit open.
                comm.Close();
            }
        }

        [Fact]
        public void TooManyErrorsInARowAreABadDisconnect()
        {
            // MaxCommErrors 3 with StopAfterMaxCommErrors makes the third consecutive error end
            // the connection; the short Timeout keeps each unanswered request brief.
            EthernetComm comm = new EthernetComm { IpAddress = "127.0.0.1", Timeout = 200, MaxCommErrors = 3, StopAfterMaxCommErrors = true };
            CommError error = CommError.None;
            bool disconnected = false;
            comm.BadDisconnect += (s, e) => error = e.Error;
            comm.Disconnected += (s, e) => disconnected = true;
            Assert.Equal(0, comm.Connect());

            // Two time-outs, an answer, then three time-outs: only the third in a row gives up.
            foreach (byte address in new byte[] { 2, 2, 1, 2, 2 })
            {
                // Address 2 times out and address 1 answers. The answer resets the count, so the
                // loop ends with two errors in a row and the connection still open.
                comm.AEBusAddress = address;
                comm.Execute(new AEBusCmdData(164), true);
            }
            Assert.True(comm.IsConnected);
            Assert.Equal(CommError.None, error);

            // The third time-out in a row: the call returns Timeout, BadDisconnect carries that
            // error, Disconnected fires, and every later Execute is refused with NotConnected.
            Assert.Equal((int)CommError.Timeout, comm.Execute(new AEBusCmdData(164), true));
            Assert.Equal(CommError.Timeout, error);
            Assert.True(comm.BadDisconnectFlag);
            Assert.True(disconnected);
            Assert.False(comm.IsConnected);
            Assert.Equal((int)CommError.NotConnected, comm.Execute(new AEBusCmdData(164), true));
        }

        [Theory]
        [InlineData(CommunicationMode.Gateway)]
        [InlineData(CommunicationMode.Serial)]
        public void GatewayAndSerialConnectionsIdentifyTheUnit(CommunicationMode mode)
        {
            // The gateway's remote computer is this machine; the serial port is the README's pseudo
            // terminal in front of the unit.
            DeviceInfo device = new DeviceInfo("unit");
            // Both modes draw their settings from the same DeviceInfo; only CommMode decides
            // whether the Gateway or the Serial parameters are used.
            device.CommParams.CommMode = mode;
            device.CommParams.Gateway.RemoteComputer = true;
            device.CommParams.Gateway.GatewayName = "127.0.0.1";
            device.CommParams.Gateway.Comport = "COM1";
            device.CommParams.Serial.Comport = AEBusUnitFixture.SerialPort;
            // The handler returns DialogResult.OK for every form it is given, so setup needs no
            // user input.
            using (new DialogAnswerer(form => DialogResult.OK))
            {
                try
                {
                    device.SetupDevice();
                    Assert.True(device.IsConnected);
                    // The expected class name joins the firmware and revision the fixture started
                    // the unit with.
                    Assert.Equal("Device_7434665_B00", device.Device.GetType().Name);
                }
                finally
                {
                    // Disposed in finally so the connection is released even when setup or an
                    // assertion fails.
                    device.Dispose();
                }
            }
        }
    }
}
