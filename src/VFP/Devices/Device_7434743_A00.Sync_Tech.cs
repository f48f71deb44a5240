/*
 * Reads three SyncTech settings through command 0xF8, subcommand 0x12E, using selector argument 1
 * for auto-data enable, 2 for auto-data address and 3 for cable termination. Each out parameter is
 * set to false or 0 before the call, so a failed call returns that default.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434743_A00
    {
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Only the first reply byte counts. Any nonzero value, such as 1 or 255, gives true.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
            return ret;
        }

        public virtual int GetSyncTechAutoDataAddress(out UInt16 address)
        {
            address = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(2);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The address is the first two reply bytes, read in the machine's byte order.
            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(3);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // As with auto-data enable, only the first byte is tested, and nonzero means on.
            on = Convert.ToBoolean(cmd.ReceivedData[0]);
            return ret;
        }
    }
}
