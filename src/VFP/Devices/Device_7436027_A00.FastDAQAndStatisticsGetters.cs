/*
 * Reads configuration values, live status and stored logs back from the device using its
 * ConfigureSpecial bus command. Each getter builds a new AEBusCmdData, sets a subcommand, appends
 * selector or argument words, and sends it through Comm.Execute. Any result other than ERR_NONE is
 * returned at once; otherwise values are decoded with BitConverter from fixed offsets in
 * ReceivedData into the ref or out parameters. The getters share no fields beyond Comm. The two
 * log readers loop over pages up to the last page the device reports, then parse the joined bytes
 * into entry objects.
 */
using System;
using System.Collections.Generic;
using VFP.Forms;
using System.Windows.Forms;
using AECommLibrary;
using System.Net.Sockets;


namespace VFP.Devices
{
    internal partial class Device_7436027_A00
    {


        
        /// <summary>
        /// Writes the MemoryType selector word after the FastDAQ subcommand and reads the type from
        /// the first two reply bytes. On an error code the method returns it at once and leaves the
        /// caller's ref value as it was, which is the pattern every ref-based getter in this class
        /// follows.
        /// </summary>
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQ;
            cmd.WriteUShort((UInt16)FastDAQSubEnum.MemoryType);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            // BitConverter reads in host byte order, so reply bytes 0 and 1 form the value; if
            // ReceivedData holds fewer than two bytes, BitConverter throws instead of returning an
            // error code.
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Same request shape as the memory-type query, with the TriggerSource selector; the source
        /// is in reply bytes 0-1.
        /// </summary>
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQ;
            cmd.WriteUShort((UInt16)FastDAQSubEnum.TriggerSource);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Sends the same TriggerSource selector as GetFastDAQTriggerSource but decodes two words:
        /// bytes 0-1 into source and bytes 2-3 into threshold. Both ref values are written together
        /// on success, and neither changes on error.
        /// </summary>
        public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQ;
            cmd.WriteUShort((UInt16)FastDAQSubEnum.TriggerSource);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return err;
        }


        /// <summary>
        /// Reads the trigger position as a 16-bit word from reply offset 0, selected by the
        /// TriggerPosition word.
        /// </summary>
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQ;
            cmd.WriteUShort((UInt16)FastDAQSubEnum.TriggerPosition);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Unlike the other FastDAQ setting queries, the sample rate is decoded as a 32-bit value
        /// from reply bytes 0-3, so the reply must carry at least four bytes.
        /// </summary>
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQ;
            cmd.WriteUShort((UInt16)FastDAQSubEnum.SampleRate);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Uses its own FastDAQStatus subcommand with no selector word, and it is the only call in
        /// this file that passes false as the second Execute argument. All five flags come from the
        /// single status byte at reply offset 0.
        /// </summary>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQStatus;
            int err = this.Comm.Execute(cmd, false);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            byte status = cmd.ReceivedData[0];
            // Each flag tests one bit, lowest first: bit 0 acquire, bit 1 armed, bit 2 triggered,
            // bit 3 data available, bit 4 overflow. For example, a status of 0x0A sets armed and
            // dataAvailable and clears the other three; bits 5 to 7 are not read.
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;
            return err;
        }


        /// <summary>
        /// Fetches one page of captured data for a channel. The caller drives the paging by calling
        /// again with pageNum from 0 up to the returned lastPageNum. The request carries two words,
        /// channel then page number.
        /// </summary>
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FastDAQRead;
            cmd.WriteUShort((UInt16)channel);
            cmd.WriteUShort((UInt16)pageNum);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            // Reply layout as decoded here: bytes 2-3 give the last page number, bytes 4-5 the
            // payload length, and the payload starts at byte 8; bytes 0-1 and 6-7 are not read.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            UInt16 length = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // A fresh array of exactly the reported length replaces whatever array the caller
            // passed in, so a length of 0 yields an empty array. If the reported length runs past
            // the end of ReceivedData, Array.Copy throws.
            data = new byte[length];
            Array.Copy(cmd.ReceivedData, 8, data, 0, length);
            return err;
        }


        /// <summary>
        /// Sends the state word followed by two words, 0 and 0. GetActualPowerEdgeRampTime sends
        /// the same request with the last word set to 1, which is the only difference between the
        /// requested and actual queries. The out value is zeroed first, so a failed call reports 0.
        /// </summary>
        public virtual int GetPowerEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.PowerRampTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Identical to GetPowerEdgeRampTime except that the third request word is 1 instead of 0;
        /// the time is read from reply bytes 0-1.
        /// </summary>
        public virtual int GetActualPowerEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.PowerRampTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Requests statistics in UART mode and copies the raw reply into the caller's buffer
        /// without decoding it. The caller must pass a non-null array, because its Length is read
        /// before any reallocation.
        /// </summary>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.Statistics;
            cmd.WriteUShort((UInt16)StatisticsMode.UART);
            int err = Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            // The buffer grows only when the reply is longer. Only the received bytes are copied.
            // Trailing bytes in a larger buffer are not cleared.
            if (data.Length < cmd.ReceivedDataLength)
                data = new byte[cmd.ReceivedDataLength];
            // Example: with a 4-byte buffer and a 6-byte reply, a new 6-byte array is made first
            // and all six bytes land in it.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return err;
        }


        /// <summary>
        /// Frequency counterpart of the power ramp pair: the FrequencySlewRateTime subcommand with
        /// state, 0, 0 asks for the requested time, and GetActualFrequencyEdgeRampTime sends state,
        /// 0, 1.
        /// </summary>
        public virtual int GetFrequencyEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FrequencySlewRateTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Same as GetFrequencyEdgeRampTime with the third request word set to 1; out time stays 0
        /// on error.
        /// </summary>
        public virtual int GetActualFrequencyEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FrequencySlewRateTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// This getter and the five after it share the ReflectedPowerFaulting subcommand and differ
        /// only in the selector word and in the width decoded. Thresholds are 16-bit from bytes
        /// 0-1, while timeouts and counts are 32-bit from bytes 0-3.
        /// </summary>
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.FaultThreshold);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The fault timeout needs four reply bytes; the out value is reset to 0 before the
        /// request, so an error leaves 0.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.FaultTimeout);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            FaultTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.WarningTimeout);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            WarningTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The warning threshold is read as a 16-bit word, matching the fault threshold rather than
        /// the 32-bit timeouts.
        /// </summary>
        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.WarningThreshold);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            WarningThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.WarningCount);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            WarningCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Counts are decoded as unsigned 32-bit values, so they range from 0 to 4294967295.
        /// </summary>
        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ReflectedPowerFaulting;
            cmd.WriteUShort((UInt16)ReflectedFaultingSubEnum.FaultCount);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            FaultCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Sends the UserCardLowScale subcommand with no payload words and reads a 16-bit scale
        /// from reply bytes 0-1.
        /// </summary>
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.UserCardLowScale;
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }


        /// <summary>
        /// Uses the StatisticsPulseMaskTime subcommand with the Read selector; the two mask-time
        /// getters below use the same subcommand with per-state selectors instead.
        /// </summary>
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsPulseMaskTime;
            cmd.WriteUShort((UInt16)StatsPulseMaskModeEnum.Read);
            int err = Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Picks one of four selector words from the state and mode arguments before sending. Only
        /// State1 is matched explicitly, so any other state value, not just State2, selects the
        /// State2 words; likewise any mode other than Previous selects the Active variant.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsPulseMaskTime;

            // Example: State1 with mode Previous sends RequestedMaskState1; State1 with any other
            // mode sends RequestedMaskActiveState1.
            if (state == (int)StateEnum.State1)
            {
                if (mode == (int)StatisticsPulseMaskTimeMode.Previous)
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.RequestedMaskState1);
                else
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.RequestedMaskActiveState1);

            }
            else
            {
                if (mode == (int)StatisticsPulseMaskTimeMode.Previous)
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.RequestedMaskState2);
                else
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.RequestedMaskActiveState2);
            }

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return err;

        }


        /// <summary>
        /// Mirrors GetRequestedStatisticsPulseMaskTime with the Actual selectors. The same
        /// fallthrough applies, so an unrecognised state reads the state 2 values.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsPulseMaskTime;

            if (state == (int)StateEnum.State1)
            {
                if (mode == (int)StatisticsPulseMaskTimeMode.Previous)
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.ActualMaskState1);
                else
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.ActualMaskActiveState1);
            }
            else
            {
                if (mode == (int)StatisticsPulseMaskTimeMode.Previous)
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.ActualMaskState2);
                else
                    cmd.WriteUShort((UInt16)StatsPulseMaskTimeSubEnum.ActualMaskActiveState2);

            }
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return err;

        }


        /// <summary>
        /// Reads the sample rate for the Customer selector as a 16-bit word from reply bytes 0-1.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsSampleRate;
            cmd.WriteUShort((UInt16)StatsSampleRateSubEnum.Customer);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// GetStatisticsSampleCount and GetStatisticsPulsingSampleCount send the same subcommand
        /// and differ only in the Generator or Pulsing selector word.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsSampleCount;
            cmd.WriteUShort((UInt16)StatisticsSampleCountSub.Generator);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsSampleCount;
            cmd.WriteUShort((UInt16)StatisticsSampleCountSub.Pulsing);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Sends state, then the MeasurementDelays selector, and decodes three consecutive 16-bit
        /// words: minimum at bytes 0-1, maximum at 2-3 and inflection at 4-5. All three ref values
        /// are written together on success.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(int state, ref UInt16 minimum, ref UInt16 maximum, ref UInt16 inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.MeasurementSynchronization;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)MeasurementSynchronizationSubEnum.MeasurementDelays);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return err;
        }


        /// <summary>
        /// Sends state and then a zero word. The reply holds two 32-bit values, minimum in bytes
        /// 0-3 and maximum in bytes 4-7, so at least eight bytes are needed.
        /// </summary>
        public virtual int GetSweepSkipFrequencyRange(int state, ref UInt32 minimum, ref UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.SkipFrequencyRange;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return err;
        }


        /// <summary>
        /// No payload words are sent; the mode comes from reply bytes 0-1.
        /// </summary>
        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.StatisticsAcquisition;
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The caller's externalReg word is sent unchanged, and the count is decoded as 32 bits;
        /// out num is zeroed first.
        /// </summary>
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.UserCardFeedback;
            cmd.WriteUShort(externalReg);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            num = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Unlike the other ModelBased getters, this request is built from single bytes, not words:
        /// the TuningModelCoefficients selector, then a second byte chosen from state.
        /// </summary>
        public virtual int GetModelBasedTuningMode(int state, ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;
            cmd.WriteByte((byte)ModelBasedSubAAC.TuningModelCoefficients);

            // State 0 maps to byte 2 and every other state value maps to byte 0, so states 1 and 2
            // produce the same request.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The ModelBased coefficient getters from here on share a three-word request of state,
        /// ProgramCoefficients and a coefficient selector, and each reads a 32-bit value from reply
        /// bytes 0-3.
        /// </summary>
        public virtual int GetModelBasedReferenceAngle(int state, ref UInt32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.ReferenceAngle);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetModelBasedLoopCoefficient(int state, ref UInt32 coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.LoopCoefficient);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The detune angle is decoded as a signed Int32, so reply bytes FF FF FF FF read as -1
        /// rather than 4294967295.
        /// </summary>
        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.DetuneAngle);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetGammaReferencePoint(int state, ref UInt32 point)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.GammaReferencePoint);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The real and imaginary gamma references are both signed 32-bit, while the reference
        /// point above is unsigned.
        /// </summary>
        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.GammaReferenceReal);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return err;
        }


        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.GammaReferenceImaginary);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// The direction threshold and direction frequency are both unsigned 32-bit values taken
        /// from reply bytes 0-3.
        /// </summary>
        public virtual int GetModelBasedDirectionThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.DirectionThreshold);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetModelBasedDirectionFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.ModelBased;

            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)ModelBasedSub.ProgramCoefficients);
            cmd.WriteUShort((UInt16)ModelBasedSubProgramCoefficients.DirectionFrequency);

            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;

        }


        /// <summary>
        /// Uses the TuningRampTime subcommand with state and the RequestedTuningMaskTime selector
        /// from TuningRampTimeSub, and reads the 16-bit time from reply bytes 0-1.
        /// </summary>
        public virtual int GetFixedFrequencyRampTime(int state, ref UInt16 time)
        {

            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.TuningRampTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)TuningRampTimeSub.RequestedTuningMaskTime);

            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Three-word request: state, the RequestedMaskTime selector, then 0.
        /// GetActualTuningMaskTime sends state, 0, 1 instead, the same literal pattern the actual
        /// ramp-time getters use.
        /// </summary>
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.TuneMaskTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort((UInt16)TuningMaskTimeSub.RequestedMaskTime);
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.TuneMaskTime;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int err = Comm.Execute(cmd, true);
            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Forwards to GetInternalDataLoggingCaptureModeCustomer, so both names return the same
        /// value. Because the call is virtual, an override of the customer method also changes what
        /// this one returns.
        /// </summary>
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return this.GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }


        /// <summary>
        /// The InternalDataLogging subcommand takes one selector word; the capture mode and the log
        /// interval are both 32-bit values from reply bytes 0-3.
        /// </summary>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.InternalDataLogging;
            cmd.WriteUShort((UInt16)InternalDataLoggingSubEnum.CaptureMode);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Sends the LogInterval selector and stores the decoded value in timeBase.
        /// </summary>
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.InternalDataLogging;
            cmd.WriteUShort((UInt16)InternalDataLoggingSubEnum.LogInterval);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }


        /// <summary>
        /// Same bit layout as the lower four FastDAQ status bits: bit 0 enabled, bit 1 armed, bit 2
        /// triggered, bit 3 data available. Unlike GetFastDAQStatus, it uses the
        /// InternalDataLogging subcommand with a Status selector and passes true to Execute.
        /// </summary>
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.InternalDataLogging;
            cmd.WriteUShort((UInt16)InternalDataLoggingSubEnum.Status);
            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            byte status = cmd.ReceivedData[0];
            enabled = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            return err;
        }


        /// <summary>
        /// Reads every page of the internal data log, then splits the joined bytes into entries.
        /// The list is cleared first, so a mid-read error returns the error code with the list
        /// empty; on success the method returns 0.
        /// </summary>
        public virtual int GetInternalDataLogContentsCustomer(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
        {

            UInt16 pageNum = 0;
            UInt16 lastPageNum = 0;
            logEntries.Clear();

            List<byte> dataLog = new List<byte>();

            do
            {

                AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
                cmd.SubCommand = (UInt16)ConfigureSpecialEnum.InternalDataLoggingRead;
                // Each page request sends 0 and then the page number, starting at page 0.
                cmd.WriteUShort(0);
                cmd.WriteUShort(pageNum);
                int err = this.Comm.Execute(cmd, true);

                if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                    return err;

                // lastPageNum is re-read from bytes 2-3 of every reply, so the latest reply
                // decides when the loop stops. The loop runs once even when page 0 reports 0 as
                // the last page.
                lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Bytes 0-5 of each page are skipped. Everything from byte 6 up to
                // ReceivedDataLength is appended, so pages of different lengths join without gaps.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    dataLog.Add(cmd.ReceivedData[i]);
                pageNum++;
            } while (pageNum <= lastPageNum);



            int start = 0;
            int end = 0;
            logEntries.Clear();
            // An empty log adds no entries. Otherwise the count never changes inside the loop, so
            // the only exit is the break in the else branch, after the final entry is added.
            while (dataLog.Count > 0)
            {
                // Entries are split at the byte value 255, and each search starts one past the
                // current start, so an entry runs from one 255 up to the next. Example: bytes
                // 255,7,9,255,4 give an entry at 0 of length 3; the search from index 4 then finds
                // nothing, and index 3 with length 2 becomes the last entry.
                end = dataLog.IndexOf(255, start + 1);
                // IndexOf returns -1 when nothing is found, and any found index is at least start
                // + 1, so this test fails only when no further 255 exists.
                if (end > 0)
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(dataLog, start, end - start));
                else
                {
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(dataLog, start, dataLog.Count - start));
                    break;
                }
                start = end;
            }
            return 0;
        }


        /// <summary>
        /// Reads the fault log with the same paging as the data log, using the FaultLogRead
        /// subcommand, then cuts the bytes into fixed 14-byte records. A failed page returns its
        /// error code with the list empty; otherwise the method returns 0.
        /// </summary>
        public virtual int GetFaultLogContents(ref List<VFP.Forms.DataLogging.FaultLogEntry> logEntries)
        {
            UInt16 pageNum = 0;
            UInt16 lastPageNum = 0;
            logEntries.Clear();

            List<byte> faultLog = new List<byte>();
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
                cmd.SubCommand = (UInt16)ConfigureSpecialEnum.FaultLogRead;
                cmd.WriteUShort(0);
                cmd.WriteUShort(pageNum);
                int err = this.Comm.Execute(cmd, true);

                if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                    return err;

                lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    faultLog.Add(cmd.ReceivedData[i]);
                pageNum++;
            } while (pageNum <= lastPageNum);

            int start = 0;
            logEntries.Clear();

            while (true)
            {
                // Stops when fewer than 14 bytes remain. Example: 30 bytes yield records at
                // offsets 0 and 14; at offset 28 only 2 bytes are left, so they are dropped.
                if (start > faultLog.Count - 14)  // 14 byte length for entries 
                    break;
                // A record whose FaultLogEntry constructor throws is left out and parsing moves on
                // to the next 14 bytes, so the entry count can be lower than the record count.
                try
                {
                    VFP.Forms.DataLogging.FaultLogEntry entry = new VFP.Forms.DataLogging.FaultLogEntry(faultLog, start);
                    logEntries.Add(entry);
                }
                catch { }
                start += 14;
            }
            return 0;
        }


        /// <summary>
        /// Sends state and then a zero word, and reads the 16-bit start mode from reply bytes 0-1;
        /// ref mode is left unchanged on error.
        /// </summary>
        public virtual int GetTuningStartMode(int state, ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(BusCmdEnum.BusCmdConfigureSpecial);
            cmd.SubCommand = (UInt16)ConfigureSpecialEnum.TuningStartMode;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);

            int err = this.Comm.Execute(cmd, true);

            if (err != AECommLibrary.ErrorCodes.ERR_NONE)
                return err;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
    }
}
