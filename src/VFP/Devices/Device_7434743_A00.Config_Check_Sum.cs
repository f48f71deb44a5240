/*
 * Reads the device's 16-byte configuration checksum with command 0xF8, subcommand 0xE3, sending a
 * zero ushort argument, and copies the reply into the caller's buffer.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434743_A00
    {
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // Any buffer that isn't exactly 16 bytes, such as 8 or 32, is replaced, so the caller
            // sees the new array through the ref.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0xE3;
            cmd.WriteUShort(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return retVal;
        }
    }
}
