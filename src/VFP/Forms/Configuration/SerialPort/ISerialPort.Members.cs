/*
 * Sets and reads address, rate and interface bytes for a serial port chosen by a byte index. It
 * also exposes a UInt16 AEBus timeout.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SerialPort
{
    public interface ISerialPort
    {
        int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface);
        int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface);

        int SetAEBusTimeOut(UInt16 time);
        int GetAEBusTimeOut(out UInt16 time);
    }
}
