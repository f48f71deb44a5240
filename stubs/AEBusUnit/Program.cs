// Stand-in for a generator on the wire (Ethernet, gateway, and serial/USB through socat): it
// answers AE Bus frames on TCP ports of 127.0.0.1 as the library's simulated unit does.
//
//   mono AEBusUnit.exe [--firmware 7434665] [--revision B00] [--pin 0...0] [--address 1]
//                      [--port 5025] [--gateway-port 5026]
//
// --port serves EthernetComm; --gateway-port serves AEGatewayComm (its first line, "COM1,19200",
// names the port to open; "?" asks for the port list, which is COM1). For SerialComm/USBComm put a pseudo terminal in front of --port:
//   socat pty,raw,echo=0,link=/dev/ttyUSB0 tcp:127.0.0.1:5025
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AECommLibrary;

namespace AEBusUnit
{
    internal static class Program
    {
        private static SimulationComm unit;
        private static byte address = 1;

        private static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];

            string value;
            unit = new SimulationComm
            {
                FirmwareNumber = options.TryGetValue("firmware", out value) ? value : "7434665",
                RevisionNumber = options.TryGetValue("revision", out value) ? value : "B00"
            };
            if (options.TryGetValue("pin", out value))
                unit.PIN = value;
            if (options.TryGetValue("address", out value))
                address = byte.Parse(value);
            int port = options.TryGetValue("port", out value) ? int.Parse(value) : EthernetComm.AEBusTcpPort;
            int gatewayPort = options.TryGetValue("gateway-port", out value) ? int.Parse(value) : AEGatewayComm.GatewayTcpPort;

            Listen(gatewayPort, true);
            Listen(port, false);
            Console.WriteLine("AE Bus unit {0} {1} at address {2} on 127.0.0.1:{3} (gateway {4})",
                unit.FirmwareNumber, unit.RevisionNumber, address, port, gatewayPort);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Listen(int port, bool gateway)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, gateway)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Answers the frames of one connection until it closes. Frames for another address or
        /// with a bad checksum get no answer, as on the bus.
        /// </summary>
        private static void Serve(TcpClient client, bool gateway)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    if (gateway)
                    {
                        string line = ReadLine(stream);
                        if (line == "?")
                        {
                            // The gateway has one port, with this unit on it.
                            byte[] ports = System.Text.Encoding.ASCII.GetBytes("COM1\n");
                            stream.Write(ports, 0, ports.Length);
                            return;
                        }
                        Console.WriteLine("Gateway opens {0}", line);
                    }

                    while (true)
                    {
                        byte frameAddress, command;
                        byte[] data;
                        if (AEBusPacket.Parse(AEBusPacket.Read(stream), out frameAddress, out command, out data) != 0 || frameAddress != address)
                            continue;

                        byte[] reply = AEBusPacket.Build(address, command, unit.Answer(command, data));
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                line.Add((byte)b);
            return System.Text.Encoding.ASCII.GetString(line.ToArray());
        }
    }
}
