/*
 * Reads the multi-level pulsing settings, each with its own 0xF8 subcommand. Every method builds a
 * fresh command, writes an optional selector argument and executes it. On a nonzero result it
 * returns that code at once and leaves the ref outputs as the caller passed them. On zero it
 * decodes fixed offsets of ReceivedData with BitConverter. Each method holds no state, so they can
 * be called in any order.
 */
using System;
using AECommLibrary;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434743_A00
    {
        #region  Multi Level Pulsing

        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5D;
            // State 0 sends 0, and any other state sends 1. The same mapping appears in
            // GetConfigurableIgnitionParameters and GetStateFastIgnitionMode.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Shares subcommand 0x5E with GetActualTuningMaskTime. Requested values use selectors 0
        /// and 2, actual values use 1 and 3, and the state picks within each pair.
        /// </summary>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5E;
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(2);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x5E;
            // State 0 sends 1, and any other state sends 3.
            if (state == 0)
            {
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x6F;
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            // The reply is unpacked from four fields at offsets 0, 2, 4 and 8, using 2, 2, 4 and 4
            // bytes, so at least 12 bytes are read.
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // All four bytes are read so the full uint start frequency is returned.
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            return ret;
        }

        /// <summary>
        /// Sends no argument, only the subcommand.
        /// </summary>
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x70;
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x74;
            // The state is cast straight to ushort, unlike the 0/nonzero mapping elsewhere. For
            // example, 3 sends 3 and -1 wraps to 65535.
            cmd.WriteUShort((ushort)state);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            // Decodes an 8-byte layout: two ushorts at offsets 0 and 2, then a uint at offset 4.
            workingState = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            eventType = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            eventValue = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return ret;
        }

        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x75;
            // Always sends a fixed argument of 1, whatever the caller wants.
            cmd.WriteUShort(1);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x7E;
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x7F;
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            // The frequency is the uint in bytes 0 to 3, and the duty cycle is the ushort in bytes
            // 4 to 5.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return ret;
        }

        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x88;
            // State 0 sends 0, and any other state sends 1.
            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x8A;
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            // The raw ushort is returned, not converted to a bool, so values other than 0 and 1
            // pass through unchanged.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        #endregion
    }
}
