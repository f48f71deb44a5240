/*
 * Reads tuning and mode parameters from the device over the AE bus, one value per method. Each
 * getter sends command byte 248 with its own sub-command number through the shared Comm object.
 * The reply bytes land in the same AEBusCmdData instance that was sent. On a zero return code, the
 * first two reply bytes are decoded as an unsigned 16-bit value into the caller's ref argument.
 * Any nonzero code is passed back and the argument is left as it was. The getters share no state
 * and can be called in any order.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434648_A00
    {
        /// <summary>
        /// Callers should initialise gain and check the returned code, since gain is only written
        /// when the code is zero.
        /// </summary>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            // Find step gain up
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 3;
            // Execute fills ReceivedData on dataSend itself, so the decode below reads from the
            // object just sent rather than from a separate reply.
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            // BitConverter uses host byte order: reply bytes 0x10, 0x27 give 10000 on a
            // little-endian machine. Bytes after the second are ignored. A reply shorter than two
            // bytes makes ToUInt16 throw instead of returning a code.
            gain = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }


        public virtual int GetStepDownGain(ref ushort gain)
        {
            // Find step gain Down     
            var dataSend = new AEBusCmdData((byte)248);
            // This is the same request as the step-up gain except for sub-command 4.
            dataSend.SubCommand = 4;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            gain = BitConverter.ToUInt16(dataSend.ReceivedData, 0);

            return (retCode);
        }
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Find gamma threshold high
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 6;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            threshold = BitConverter.ToUInt16(dataSend.ReceivedData, 0);

            return (retCode);
        }
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            // Find gamma threshold low
            var dataSend = new AEBusCmdData((byte)248);
            // Sub-commands 6 and 7 read the high and low gamma thresholds as separate requests;
            // nothing here checks that high is above low.
            dataSend.SubCommand = 7;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            threshold = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            // Find max count
            var dataSend = new AEBusCmdData((byte)248);
            // The count comes back as a 16-bit value, so the largest count this method can report
            // is 65535.
            dataSend.SubCommand = 8;	
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            count = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            // Get Ignition Mode
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 15;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            mode = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }

        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // Get CEX lock mode
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 16; 
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            LockMode = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            // Find scan stepSize
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 17;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            // Only two bytes are decoded and then widened to uint, so stepSize never exceeds 65535
            // even though its type could hold more.
            stepSize =BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
         public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            // Get CEX Output mode
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 20;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            // The mode is returned as a raw number; no mapping to named modes happens here.
            OutputMode = BitConverter.ToUInt16(dataSend.ReceivedData, 0);   
            return (retCode);
        }
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            // Get gamma threshold mode
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 21;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            mode = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
          public virtual int GetTuningStepTime(ref ushort time)
        {
            // Get tuning step time
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 22;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            time = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }

         public virtual int GetTuningGainDelay(ref ushort delay)
        {
            // Get tuning gain delay
            var dataSend = new AEBusCmdData((byte)248);
            dataSend.SubCommand = 23;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            delay = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }
           public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            // Get CEX Output phase offset
            var dataSend = new AEBusCmdData((byte)248);
            // Sub-command 44 follows the same request and decode pattern as the lower numbers;
            // only the sub-command differs.
            dataSend.SubCommand = 44;
            var retCode = this.Comm.Execute(dataSend, true);
            if (retCode != 0) return retCode;
            OutputPhaseOffset = BitConverter.ToUInt16(dataSend.ReceivedData, 0);
            return (retCode);
        }

    }
}
