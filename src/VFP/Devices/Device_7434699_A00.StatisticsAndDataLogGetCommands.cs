/*
 * Reads configuration values, measurement results, status flags and logs from the device through
 * the VFP command. Each method builds a fresh AEBusCmdData, sets a subcommand and, where one
 * subcommand serves several values, writes a ushort selector word before calling Comm.Execute. A
 * nonzero return code is handed straight back and the reply is not decoded. On success, values are
 * read from fixed offsets of ReceivedData. The two log readers page through numbered blocks, join
 * each block's payload and then split the joined bytes into entries.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;

using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    internal partial class Device_7434699_A00 : AEDevice
    {
        #region VFP Command Interface

        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            // An out parameter must be assigned before the early return, so callers see 0 here
            // whenever the command fails.
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.PulsingMeasurementWarningErrorThreshold;
            // The selector word picks the duty threshold out of the values served by the shared
            // warning/error threshold subcommand.
            cmdData.WriteUShort((UInt16)PulsingMeasurementWarningErrorThresholdSubCmd.Duty);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            // The threshold is taken from the first two bytes of the reply.
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// All seven values come from one reply packed as two ushorts at offsets 0 and 2, then five
        /// single bytes at offsets 4 to 8, so the reply must hold at least 9 bytes.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError, out UInt16 dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;


            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.PulsingMeasurementErrorsWarnings;
            // The request carries the literal value 1 as its selector word rather than a named
            // subcommand constant.
            cmdData.WriteUShort(1);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            freqError = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            freqWarning = cmdData.ReceivedData[4];
            dutyWarning = cmdData.ReceivedData[5];
            freqFault = cmdData.ReceivedData[6];
            dutyFault = cmdData.ReceivedData[7];
            hiPowerFault = cmdData.ReceivedData[8];
            return rc;
        }

        /// <summary>
        /// Because count is passed by ref, a failed command leaves the caller's value unchanged,
        /// unlike the out-parameter getters which reset to 0. No selector word is sent for this
        /// subcommand.
        /// </summary>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsPulseFreqDutySampleCount;
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;

            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.UserCardLowScale;

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            lowScale = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// The mode is read through the same StatisticsPulseMaskingTime subcommand as the two
        /// mask-time getters below; only the GetMode selector word distinguishes it.
        /// </summary>
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsPulseMaskingTime;
            cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetMode);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// The state and mode pair selects one of four selector words. Any state other than Off is
        /// treated as pulse on, and any mode other than PowerOn is treated as after power level
        /// set. For example, state Off with mode PowerOn sends GetRequestedPulseOff, while state On
        /// with any non-PowerOn mode sends GetRequestedPulseOnAfterPowerLevel.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            
            cmdData.SubCommand = VFPCommand.StatisticsPulseMaskingTime;
            if (state == (int)PulseState.Off)
            {
                if (mode == (int)PulseMaskingMode.PowerOn)
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetRequestedPulseOff);
                }
                else // AfterPowerLevelSet
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetRequestedPulseOffAfterPowerLevel);
                }
            }
            else
            {
                if (mode == (int)PulseMaskingMode.PowerOn)
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetRequestedPulseOn);
                }
                else // AfterPowerLevelSet
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetRequestedPulseOnAfterPowerLevel);
                }
            }
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Mirrors GetRequestedStatisticsPulseMaskTime branch for branch but sends the Actual
        /// selector words. A change to the state or mode mapping in one method likely needs the
        /// same change in the other.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);

            cmdData.SubCommand = VFPCommand.StatisticsPulseMaskingTime;
            if (state == (int)PulseState.Off)
            {
                if (mode == (int)PulseMaskingMode.PowerOn)
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetActualPulseOff);
                }
                else // AfterPowerLevelSet
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetActualPulseOffAfterPowerLevel);
                }
            }
            else
            {
                if (mode == (int)PulseMaskingMode.PowerOn)
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetActualPulseOn);
                }
                else // AfterPowerLevelSet
                {
                    cmdData.WriteUShort((UInt16)PulseMaskingModeSubCmd.GetActualPulseOnAfterPowerLevel);
                }
            }
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Rate and count use separate subcommands, yet each still sends a
        /// StatisticsParametersSubCmd selector word.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsSampleSPIRate;
            cmdData.WriteUShort((UInt16)StatisticsParametersSubCmd.Rate);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            rate = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsSampleSPICount;
            cmdData.WriteUShort((UInt16)StatisticsParametersSubCmd.Count);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Shares the StatisticsSampleSPICount subcommand with GetStatisticsSampleCount; the
        /// PulsingCount selector word is the only difference.
        /// </summary>
        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsSampleSPICount;
            cmdData.WriteUShort((UInt16)StatisticsParametersSubCmd.PulsingCount);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// The fast ignition getters all use the FastIgnitionParameters subcommand and decode a
        /// four-byte UInt32 rather than a UInt16.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.FastIgnitionParameters;
            cmdData.WriteUShort((UInt16)FastIgnitionParametersSubCmd.StartDelay);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rc;
        }

        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.FastIgnitionParameters;
            cmdData.WriteUShort((UInt16)FastIgnitionParametersSubCmd.MaxTuningCount);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            count = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rc;
        }


        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.FastIgnitionParameters;
            cmdData.WriteUShort((UInt16)FastIgnitionParametersSubCmd.TuningStepTime);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Three ushorts are read from offsets 0, 2 and 4 of one reply, so the reply must hold at
        /// least 6 bytes. No selector word is sent.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.PulsingMeasurementDelays;

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            minimum = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return (rc);
        }

        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.StatisticsAcquisitionMode;

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return (rc);
        }

        /// <summary>
        /// The InternalDataLoggingCustomer subcommand serves capture mode, time base and log
        /// status, each chosen by its selector word.
        /// </summary>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref UInt32 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.InternalDataLoggingCustomer;
            cmdData.WriteUShort((UInt16)InternalDataLoggingCustomerSubCmd.CaptureMode);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rc;
        }

        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref UInt32 timeBase)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.InternalDataLoggingCustomer;
            cmdData.WriteUShort((UInt16)InternalDataLoggingCustomerSubCmd.TimeBase);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            timeBase = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rc;
        }

        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
            cmdData.SubCommand = VFPCommand.InternalDataLoggingCustomer;
            cmdData.WriteUShort((UInt16)InternalDataLoggingCustomerSubCmd.LogStatus);

            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            // The status flags are bits 0 to 3 of the first reply byte. For example, a byte of
            // 0x0B gives enabled, armed and dataAvailable true, with triggered false.
            byte data = cmdData.ReceivedData[0];
            enabled = ((data & 0x01) == 0x01);
            armed = ((data & 0x02) == 0x02);
            triggered = ((data & 0x04) == 0x04);
            dataAvailable = ((data & 0x08) == 0x08);
            return rc;
        }

        /// <summary>
        /// Downloads the customer data log block by block, then splits the joined bytes into
        /// entries. Each entry begins at a byte of value 255.
        /// </summary>
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            UInt16 block = 0;
            UInt16 totalBlocks = 0;
            // The caller must pass a non-null list. Because the list is cleared before the
            // download, a failure on any block returns that code with the list left empty.
            logEntries.Clear();
            List<byte> data = new List<byte>();

            do // Gather all data from device
            {
                AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
                cmdData.SubCommand = VFPCommand.InternalDataLoggingCustomerCaptureData;
                cmdData.WriteUShort((UInt16)InternalDataLoggingCustomerCaptureDataSubCmd.CaptureData);
                // Blocks are requested by index, starting from 0.
                cmdData.WriteUShort(block);

                int rc = Comm.Execute(cmdData, true);
                if (rc != 0)
                {
                    return rc;
                }
                // Every reply carries the total block count at offset 2, and it is re-read on each
                // pass, so the last reply decides when the loop ends. The loop condition is block
                // <= totalBlocks, so blocks 0 through totalBlocks are fetched. For example, a
                // total of 2 leads to three requests: blocks 0, 1 and 2.
                totalBlocks = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // Reply bytes 0 to 5 form a header. Only bytes from offset 6 up to
                // ReceivedDataLength are kept as log payload.
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    data.Add(cmdData.ReceivedData[i]);
                }
                block++;
            }
            while (block <= totalBlocks);

            // Now parse the data into data logging entries
            int start, stop;
            start = 0;
            stop = 0;
            logEntries.Clear();
            while (data.Count > 0)
            {
                // The search starts at start + 1 so that the marker opening the current entry is
                // not found again. Each entry runs from its marker up to the next marker, not
                // including that next marker. For data [255, a, b, 255, c], the first pass finds
                // stop = 3 and adds the entry (0, 3); the next pass searches from 4, finds
                // nothing, and the remainder becomes the entry (3, 2).
                stop = data.IndexOf(255, start + 1);
                // IndexOf returns -1 when no marker is found. Since the search begins at index 1
                // or later, any found marker has an index greater than 0.
                if (stop > 0)
                {
                    logEntries.Add(new DataLogEntry(data, start, stop - start));
                }
                else
                {
                    // The remainder after the last marker becomes the final entry.
                    logEntries.Add(new DataLogEntry(data, start, data.Count - start));
                    break;
                }
                start = stop;
            }
            // Reaching this point means every block was fetched, so success is reported as 0
            // whatever the parse produced.
            return 0;
        }

        /// <summary>
        /// Uses the same paged download as the data log: blocks 0 through the reported total,
        /// keeping the payload after each 6-byte reply header.
        /// </summary>
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            UInt16 block = 0;
            UInt16 totalBlocks = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();

            do // Gather all data from device
            {
                AEBusCmdData cmdData = new AEBusCmdData(Command.VFP);
                cmdData.SubCommand = VFPCommand.FaultLogContents;
                cmdData.WriteUShort((UInt16)FaultLogContentsSubCmd.GetData);
                cmdData.WriteUShort(block);

                int rc = Comm.Execute(cmdData, true);
                if (rc != 0)
                {
                    return rc;
                }
                totalBlocks = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    data.Add(cmdData.ReceivedData[i]);
                }
                block++;
            }
            while (block <= totalBlocks);

            // Now parse the data into fault log entries
            int byteCount = 0;
            logEntries.Clear();
            // Fault records are fixed at 14 bytes, and a record is parsed only while at least 14
            // bytes remain from byteCount. For example, 30 bytes yield records at offsets 0 and
            // 14, and the last 2 bytes are ignored.
            while (byteCount <= (data.Count - 14))
            {
                try
                {
                    // A record whose constructor throws is dropped silently.
                    FaultLogEntry entry = new FaultLogEntry(data, byteCount);
                    logEntries.Add(entry);
                }
                catch
                {
                }
                // byteCount advances by 14 even when a record fails to parse, so the records after
                // it stay aligned on 14-byte boundaries.
                byteCount += 14;
            }
            return (0);
        }

        #endregion
    }
}
