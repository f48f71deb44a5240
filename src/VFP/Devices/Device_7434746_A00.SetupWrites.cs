using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434746_A00
    {
        #region Setup Writes

        // Each write is command 0x76 with the sub-command (and selector word) of its read on
        // command 0xF8 (READ_WRITE_SETUP), followed by the value.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x01;
            AEBusPacket.WriteUInt(min);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x02;
            AEBusPacket.WriteUInt(max);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x03;
            AEBusPacket.WriteUShort(gain);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x04;
            AEBusPacket.WriteUShort(gain);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x06;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x07;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x08;
            AEBusPacket.WriteUShort(count);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x08;
            AEBusPacket.WriteUShort(count);
            AEBusPacket.WriteShort(1);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x0F;
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetCexLockMode(ushort lockMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x10;
            AEBusPacket.WriteUShort(lockMode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x11;
            AEBusPacket.WriteUInt(stepSize);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetCexOutputMode(ushort outputMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x14;
            AEBusPacket.WriteUShort(outputMode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x16;
            AEBusPacket.WriteUShort(time);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x16;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(time);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x17;
            AEBusPacket.WriteUShort(delay);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2B;
            AEBusPacket.WriteUShort(frequency);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetOutputPhaseOffset(ushort outputPhaseOffset)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2C;
            AEBusPacket.WriteUShort(outputPhaseOffset);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2D;
            AEBusPacket.WriteShort(coeff);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(1);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityStartDelay(ushort startDelay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(2);
            AEBusPacket.WriteUShort(startDelay);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityEnterThreshold(ushort enterThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(3);
            AEBusPacket.WriteUShort(enterThreshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityExitThreshold(ushort exitThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(4);
            AEBusPacket.WriteUShort(exitThreshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(5);
            AEBusPacket.WriteUShort(rampRate);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(6);
            AEBusPacket.WriteUShort(stepSize);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(7);
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(8);
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x33;
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(0);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(1);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        public virtual int SetUserReadbackFilterConfig(byte userReadbackDAC, uint userFilterTimeConstant)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x35;
            AEBusPacket.WriteByte(userReadbackDAC);
            AEBusPacket.WriteUInt(userFilterTimeConstant);
            return Comm.Execute(AEBusPacket, true);
        }
        #endregion // Setup Writes
    }
}
