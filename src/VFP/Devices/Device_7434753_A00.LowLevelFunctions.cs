/*
 * Reads single device settings over the AE bus. Each method builds a 0xf8 command with its own
 * sub-command, sometimes adds one selector parameter, and runs it through Comm.Execute. A nonzero
 * result is passed straight back, and the ref argument keeps the caller's value. On zero, the
 * reply bytes are decoded from ReceivedData with BitConverter and then zero is returned. The
 * methods share only Comm, so they can be called in any order.
 */
using System;

namespace VFP.Devices
{
    partial class Device_7434753_A00
    {
        public virtual int GetControlLoopGain (ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x4f;
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The gain is taken from the first two reply bytes in BitConverter's host byte order,
            // so the reply must hold at least two bytes.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            
            return result;
        }

        public virtual int GetGammaAverageMaskMode (ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x51;
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetSweepSkipFrequencyRange (ref uint minimum, ref uint maximum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x53;
            // The sub-command is sent with a ushort parameter of 1, unlike the parameterless reads
            // above.
            cmd.WriteUShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply carries two 32-bit values back to back: bytes 0–3 hold the minimum and
            // bytes 4–7 the maximum, so at least eight bytes are needed.
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);

            return result;
        }

        public virtual int GetStatisticsAcquisitionMode (ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x56;
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x5d;
            // The parameter here is written with WriteShort, a signed 16-bit value of 1, while the
            // neighbouring reads use WriteUShort.
            cmd.WriteShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRequestedTuningMaskTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x5e;
            // Sub-command 0x5e serves both tuning mask reads, and the parameter chooses which one:
            // 2 returns the requested time and 3 (in GetActualTuningMaskTime) the actual time.
            cmd.WriteUShort(2);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetActualTuningMaskTime (ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x5e;
            cmd.WriteUShort(3);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRFBiasDACManualMode (ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            // This sub-command value, 0x12c, is larger than 0xff, unlike the other sub-commands in
            // this file.
            cmd.SubCommand = 0x12c;
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRFBiasDACOffset (ref ushort offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 0x12d;
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
    }
}
