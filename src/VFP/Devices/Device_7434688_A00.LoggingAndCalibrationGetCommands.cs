/*
 * Reads diagnostics, logging settings, log contents, calibration values, serial settings, masked
 * faults and the clock from the device. Each method builds one AEBusCmdData request, sends it
 * synchronously through base.Comm.Execute and decodes ReceivedData by fixed byte offsets into its
 * ref or out parameters. Most requests use command 207 with a SubCommand and small argument words;
 * the others use commands 208, 212, 214 and 215. Any nonzero Execute result is returned at once,
 * before the response is decoded, and success returns 0. The methods share only Comm and
 * DDSClockFrequency and need no call order, except the log readers, which loop over pages before
 * splitting the bytes into entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.Limits;

namespace VFP.Devices
{
    partial class Device_7434688_A00 : AEDevice,
                                     IPowerOnOff,
                                     IFrequencyReadoutSingleDualPulsing,
                                     IPowerReadoutSingleDualPulsing,
                                     IRegulationModeMultiLevelPulsing,
                                     IRegulationMode,
                                     IControlMode,
                                     ISetpoint,
                                     ISetpointDualLevelPulsing,
                                     IExternalReadbackBias,
                                     IUnitInfo,
                                     IGeneratorReadings,
                                     IFenneRo,
                                     IProcessStatus, 
                                     IFaultsWarnings,
                                     IBasicViewDualPulsing,
                                     IBasicViewStandard,
                                     ISerialPort,
                                     INetwork,
                                     IWatchdog,
                                     IPowerLimitsCorrectionCoeff,
                                     IPowerLimits,
                                     ISetPointRampingMultiLevelPulsing,
                                     IRampingMemoryMode,
                                     IRealTimeClock,
                                     IRecipe,
                                     VFP.Forms.Configuration.IEditRecipeDualPulsing,
                                     VFP.Forms.Configuration.IEditRecipe,
                                     IPINReadOnly,
                                     IArcConfiguration,
                                     IArcStatus,
                                     ICexControl,
                                     IUserReadbackFilterConfig,
                                     IUserCardLowScale,
                                     IPulsingMode,
                                     IPulsingParameters,
                                     ISyncDelayDualPulsing,
                                     ISlaveDualPulsing,
                                     IPulsingOutput,
                                     IPulseMeasurementDelays,
                                     IPulsingCapabilities,
                                     IMeasuredPulsingParameters,
                                     IPulseWarningErrorThreshold,
                                     IPulseWarningFaultStatus,
                                     IPowerEdgeRampingDualPulsing,
                                     IFrequencyEdgeRampingDualPulsing,
                                     IFastIgnition,
                                     IFastIgnitionTuning,
                                     IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                     IFrequencyBasicMultiLevelPulsing,
                                     IFrequencyBasic,
                                     ITuningParametersDualLevelPulsing,
                                     IGammaThresholdMultiLevelPulsing,
                                     IIgnitionMode,
                                     IFrequencyStepMultiLevelPulsing,
                                     IFrequencyStep,
                                     IFrequencyStepGain,
                                     IFrequencyTuningModeVarToFixedSolo,
                                     IDualPulsingParamConsolidated,
                                     ISmithChart,
                                     ILogging,
                                     IMonitor,
                                     IStatisticsDisplay,
                                     IStatisticsParametersDualPulsingTimeWindow,
                                     IFastDAQ,
                                     IPINEdit,
                                     ILoopOperation,
                                     IDACSlider,
                                     IMotherboardOnboardADC,
                                     IMainBoostADC,
                                     IBuckADC,
                                     IBuckADC25,
                                     IMeasurementData,
                                     IMeasurementCorrectionFactors,
                                     IUserCardBase,
                                     IInputLatchData,
                                     IOutputLatchData,
                                     IUserCardSetpointInput,
                                     IUserCardDCBiasInput,
                                     IForwardPowerDAC,
                                     IReflectedPowerDAC,
                                     IDeliveredPowerDAC,
                                     IColdplateWaterThermistor,
                                     IBoostThermistor,
                                     IBuckThermistor,
                                     IRegisterEditor,
                                     IDCSectionFPGA,
                                     IMaskedFaultsNV,
                                     IPerformanceMonitorStatistics,
                                     IFanOperation4,
                                     IFanSpeed4SingleCommand,
                                     IFanAirFlow,
                                     ILEDPanel,
                                     IACLine3Phase,
                                     IDCVoltageCurrent,
                                     IBuckLEM,
                                     IPhaseOffsetCalibration,
                                     IOutputAmplitudeScaleFactor,
                                     IOutputPhaseCalibrationValue,
                                     IDCFaultLog,
                                     IEEPROMDigitalSignature,
                                     IEEPROM,
                                     ITuningLogDualPulsing,
                                     ITuningLog,
                                     ISweepLog,
                                     IResetStatistics,
                                     IDataLogging,
                                     IInternalLogging,
                                     ILoggingEvent,
                                     ICommunicationLogging,
                                     IAutoRunDualPulsing,
                                     IAutoRun
                                     , IEasyButton
                                     {
		#region Technical menu commands

        // Decodes the response as consecutive 4-byte unsigned values, so 16 received bytes fill
        // indices 0 to 3; the caller's array is reused when it is large enough and any slots past
        // the received data keep their old values.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 4;
            // Argument word 1 goes after the subcommand in the request.
            data.WriteUShort(1);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            // Reallocates only when the caller's array has fewer slots than ReceivedDataLength /
            // 4, e.g. a 2-slot array with 16 received bytes.
            if (statistics.Length < (data.ReceivedDataLength / 4))
            {
                statistics = new uint[data.ReceivedDataLength];
            }

            // i steps through byte offsets 0, 4, 8 and so on, and i / 4 maps each offset to its
            // slot.
            for (int i = 0; i < data.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(data.ReceivedData, i);
            }

            return err;
        }

        // The request carries a zero word, a zero 32-bit value, the address, and then the 16-bit
        // offset widened to 32 bits; only the first two response bytes are used, as one 16-bit
        // value.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 5;
            data.WriteUShort(0);
            data.WriteUInt(0);
            data.WriteUInt(address);
            data.WriteUInt(offset);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            // On error this line is never reached, so value keeps whatever the caller passed in.
            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Reads one 16-bit raw word and widens it to float with no scaling, so a raw 250 comes
        // back as 250.0.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 8;
            data.WriteUShort(0);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            airFlow = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // The three phase readings arrive as consecutive 16-bit words at offsets 0, 2 and 4, and
        // the response must hold at least 6 bytes.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 9;
            data.WriteUShort(0);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            phase1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(data.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(data.ReceivedData, 4);

            return err;
        }

        // The same pattern is shared by subcommands 12, 13, 14, 15 and 17: source selects the
        // input, and the reply holds a signed 16-bit gain at offset 0 followed by a signed 16-bit
        // offset at offset 2.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 12;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            // Signed decoding means a raw word of 0xFFFF yields -1 rather than 65535.
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);

            return err;
        }

        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 13;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);

            return err;
        }

        // Same layout as the other gain/offset reads; only the subcommand differs.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 14;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);

            return err;
        }

        // Same layout as the other gain/offset reads, using subcommand 15.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 15;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);

            return err;
        }

        // Same layout as the other gain/offset reads, using subcommand 17.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 17;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);

            return err;
        }

        // Subcommand 21 takes two selector bytes: the first chooses the log (0 or 1) and the
        // second chooses the item to read; the methods below differ only in these two bytes and in
        // the width of the decoded reply.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(0);  // 0: query buffer enabled
            data.WriteByte(0);  // 0: read enabled

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            // BitConverter.ToBoolean treats any nonzero first byte as true, so 0x02 also reads as
            // enabled.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            return err;
        }
        
         // Differs from the internal-log read only in the first selector byte, which is 1 here.
         public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(1);  // 1: query communication enabled
            data.WriteByte(0);  // 0: read enabled

             int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            return err;
        }

        // The memory mode comes back as a full 32-bit value starting at offset 0, so at least 4
        // response bytes are needed.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(0);  // 0: query buffer enabled
            data.WriteByte(3);  // 3: read memory mode

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            // The value is passed on raw; the meaning of each mode number is left to the caller.
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(1);  // 1: query communication bufer enabled
            data.WriteByte(3);  // 3: read memory mode

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

	        return err;
        }

         // Second selector byte 4 returns a 32-bit buffer mode for the internal log (first byte
         // 0).
         public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {

            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(0);  // 0: query buffer enabled
            data.WriteByte(4);  // 4: read buffer mode

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

	        return err;
        }

        // The same buffer-mode read as above, but for the log selected by first byte 1.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(1);  // 1: query communication bufer enabled
            data.WriteByte(4);  // 4: read buffer mode

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

 	        return err;
       }

        // Only the internal log (first byte 0) is queried here; the 32-bit mask comes back raw.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(5);  // 5: read ProcessStatus mask

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            mask = BitConverter.ToUInt32(data.ReceivedData, 0);

		    return err;
        }

        // The reply holds a 16-bit count at offset 0 followed by that many one-byte event numbers,
        // so a count of 3 reads bytes 2, 3 and 4.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 22;
            data.WriteUShort(0);            // 0: get event list
            data.WriteUShort(0);            // 2: not used

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }


            // The caller's list is emptied only after a successful exchange, so on error it keeps
            // its previous contents.
            eventList.Clear();
            ushort count = BitConverter.ToUInt16(data.ReceivedData, 0);
            // The loop runs from index 2 up to but not including count + 2, which covers exactly
            // count bytes after the 2-byte header.
            for (int i = 2; i < count + 2; ++i)
            {
                eventList.Add(data.ReceivedData[i]);
            }

            return err;
        }

        // Selector word 1 plus the event number request one event's settings; the reply packs
        // fixed fields at offsets 1 to 7 followed by a variable list of commands.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, 
                                                                ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, 
                                                                ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 22;
            data.WriteUShort(1);                    // 1: read event configuration
            data.WriteUShort(eventNumber); 

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            // Byte 0 of the reply is skipped; enabled is true for any nonzero byte at offset 1.
            enabled             = BitConverter.ToBoolean(data.ReceivedData, 1);
            polarity            = data.ReceivedData[2];
            timeBase            = data.ReceivedData[3];
		    preTriggerEvents    = data.ReceivedData[4];
		    postTriggerEvents   = data.ReceivedData[5];
		    rfLoggingMode       = data.ReceivedData[6];
		    // numCommands says how many command records follow, starting at offset 8.
		    byte numCommands    = data.ReceivedData[7];

            commands.Clear();
            // Each record is a command byte, a length byte, and then that many data bytes; e.g.
            // records [5,2,a,b][6,0] set offset to 8, then 12, then 14.
            int offset = 8;
            for (int i = 0; i < numCommands; ++i)
            {
                byte cmd    = data.ReceivedData[offset];            ++offset;
        	    byte bytes  = data.ReceivedData[offset];            ++offset;
                byte[] commandData = new byte[bytes];
        	    // A zero-length record produces an empty array, and offset advances only past the
        	    // two header bytes.
        	    if (bytes > 0)
	            {
             	    Array.Copy(data.ReceivedData, offset, commandData, 0, bytes);
	                offset += bytes;
	            }

                commands.Add(new Tuple<byte, byte[]>(cmd, commandData));
            }

            return err;
        }

        // Subcommand 23 returns a 16-bit state for the interface chosen by the argument word (1, 2
        // or 4 in the methods below).
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 23;
            data.WriteUShort(1);                                    // 1: Coldfire enable state 

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            // Only an exact value of 1 counts as enabled; 0, 2 or any other value reads as false.
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            return err;
        }

        // Same as the host-port read, but with selector 2.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 23;
            data.WriteUShort(2);                                    // 2: Flash enable state 

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            return err;
        }

        // Same as the host-port read, but with selector 4.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 23;
            data.WriteUShort(4);                                    // 4: Ethernet enable state 

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            return err;
        }

        // Fetches every page of the log with selector 0, concatenates the payloads, and then
        // splits the bytes into DataLogEntry objects, each starting at a 0xFF byte.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort offset = 0;
            ushort totalpages = 0;

            logEntries.Clear();

            List<byte> byteData = new List<byte>();

            // offset is the page number being requested; each reply's bytes 2-3 give the total
            // page count, and the loop continues while offset <= totalpages, so totalpages = 2
            // fetches pages 0, 1 and 2.
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)207);
                data.SubCommand = 24;
                data.WriteUShort(0);                    // 0: internal data log          
                data.WriteUShort(offset);

                int err = base.Comm.Execute(data, true);
                // A failure on any page returns at once; logEntries has already been cleared, so
                // the caller gets an empty list and the error code.
                if (err != 0) { return err; }

                totalpages  = BitConverter.ToUInt16(data.ReceivedData, 2);      // byte 2, 3 = pages

                // Bytes 0 to 5 of each page are header, so only bytes from offset 6 up to
                // ReceivedDataLength are appended.
                for (int i = (2 + 2 + 2); i < data.ReceivedDataLength; ++i)     // log data starts at byte 6
                {
                    byteData.Add(data.ReceivedData[i]);
                }

                ++offset;
            }
            while (offset <= totalpages);

            int start_index = 0;
            int stop_index = 0;
            logEntries.Clear();

            // Buffer may be empty
            if (byteData.Count == 0) 
            {
                // With no payload bytes there is nothing to split, so an empty list is returned
                // with success.
                return 0;
            }

            // Each pass cuts one entry from start_index up to, but not including, the next 0xFF;
            // e.g. bytes [FF,a,b,FF,c] give entries (0,3) and (3,2).
            while (true)
            {
                // The search starts at start_index + 1 so the 0xFF that opens the current entry is
                // not found again.
                stop_index = byteData.IndexOf(0xFF, start_index + 1);

                // IndexOf returns -1 when no further 0xFF exists; any match is at least 1 because
                // the search never starts at 0.
                if (stop_index > 0)
                {
                    logEntries.Add(new DataLogEntry(byteData, start_index, (stop_index - start_index)));
                }
                else
                {
                    // The last entry takes every remaining byte, whether or not it begins with
                    // 0xFF.
                    logEntries.Add(new DataLogEntry(byteData, start_index, (byteData.Count - start_index)));
                    break;
                }

                // The next entry begins at the 0xFF just found, so that delimiter becomes the
                // first byte of the following entry.
                start_index = stop_index;
            }


            // err lives inside the paging loop, so success is returned as a literal 0.
            return 0;
        }

        // Identical paging and splitting to the internal data log, but selector word 1 requests
        // the other log.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort offset = 0;
            ushort totalpages = 0;

            logEntries.Clear();

            List<byte> byteData = new List<byte>();

            // The same page loop: pages 0 through the count reported in bytes 2-3, with payload
            // from byte 6 onward.
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)207);
                data.SubCommand = 24;
                data.WriteUShort(1);                    // 1: communication data log          
                data.WriteUShort(offset);

                int err = base.Comm.Execute(data, true);
                if (err != 0) { return err; }

                totalpages = BitConverter.ToUInt16(data.ReceivedData, 2);      // byte 2, 3 = pages

                for (int i = (2 + 2 + 2); i < data.ReceivedDataLength; ++i)     // log data starts at byte 6
                {
                    byteData.Add(data.ReceivedData[i]);
                }

                ++offset;
            }
            while (offset <= totalpages);

            int start_index = 0;
            int stop_index = 0;
            logEntries.Clear();
            if (byteData.Count == 0) 
            {
                return 0;
            }

            while (true)
            {
                // Splits at each later 0xFF in the same way as the internal log; entry boundaries
                // land on the delimiters.
                stop_index = byteData.IndexOf(0xFF, start_index + 1);

                if (stop_index > 0)
                {
                    logEntries.Add(new DataLogEntry(byteData, start_index, (stop_index - start_index)));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(byteData, start_index, (byteData.Count - start_index)));
                    break;
                }

                start_index = stop_index;
            }

            return 0;
        }

        // Reads a single page: the reply holds the last page number at bytes 2-3, the payload byte
        // count at bytes 4-5, and then 8-byte records starting at offset 6.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 27;
            data.WriteUShort(page);

            int err = base.Comm.Execute(data, true);
            if (err != 0)
            {
                return err;
            }

            lastPage = BitConverter.ToUInt16(data.ReceivedData, 2);

            // logBytes counts only the record bytes after the 6-byte header.
            ushort logBytes = BitConverter.ToUInt16(data.ReceivedData, 4);

            // Adding the header length turns logBytes into an end offset; e.g. 16 payload bytes
            // give end 22, with records at 6 and 14.
            logBytes += 6;
            int i = 6;
            // The list is cleared after a successful exchange, so on error the caller's entries
            // stay as they were.
            entries.Clear();

            while (i < logBytes)
            {
                // The 32-bit tuning word is scaled by DDSClockFrequency / 2^32, and adding 2^31
                // before the division rounds to nearest; e.g. a word of 2^31 gives half of
                // DDSClockFrequency.
                long  frequency   = ((long)BitConverter.ToUInt32(data.ReceivedData, i) * (long)DDSClockFrequency + ((long)System.Int32.MaxValue + 1)) / ((long)System.UInt32.MaxValue + 1);
                // The signed 16-bit amplitude is divided by 2^15, so 16384 gives 0.5 and -32768
                // gives -1.0.
                float forwardAmp  = (float)(BitConverter.ToInt16(data.ReceivedData, i + 4) / Math.Pow(2, 15));
                ushort status     = BitConverter.ToUInt16(data.ReceivedData, i + 6);

                entries.Add(new SweepLogEntry(frequency, forwardAmp, status));

                // Each record is a 4-byte frequency, a 2-byte amplitude and a 2-byte status.
                i += 8;
            }

            return err;
        }

        // source selects what is read, followed by two zero words; the 16-bit result is taken from
        // the start of the reply.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 29;
            data.WriteUShort(source);
            data.WriteUShort(0x0000);      
            data.WriteUShort(0x0000);      

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Sends the FPGA selector and the register offset; WriteUShort puts the low byte first,
        // and the 16-bit register value is read back from offset 0.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 39;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);                       // WriteUShort puts the Low Byte first

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Argument 0x0000 selects a read, and the reply is a single 16-bit status word.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 48;
            data.WriteUShort(0x0000);   // 0x0000: read
            
            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Returns the raw 16-bit scale factor for the given source, with no conversion applied.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 50;
            data.WriteUShort(source);

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Uses the same request shape as the phase-offset read (source plus two zero words), but
        // with subcommand 51.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 51;
            data.WriteUShort(source);
            data.WriteUShort(0x0000);      
            data.WriteUShort(0x0000);      

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // lem selects which sensor's raw 16-bit current reading is returned.
        public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 65;
            data.WriteUShort(lem);    

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Subcommands 66, 67 and 68 each take a zero argument word and return one raw 16-bit
        // reading at offset 0.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 66;
            data.WriteUShort(0x0000);

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            voltage = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 67;
            data.WriteUShort(0x0000);      

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 68;
            data.WriteUShort(0x0000);      

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            power = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // The parameter named data receives the result, while the request object is named module;
        // the caller's array is always replaced on success.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData module = new AEBusCmdData((byte)207);
            module.SubCommand = 69;
            module.WriteUShort(0x0000);      

            int err = base.Comm.Execute(module, true);
            if (err != 0) { return err; }

            // One element per 2 received bytes; with an odd length, e.g. 7 bytes, the last byte is
            // dropped and 3 values are decoded.
            data = new ushort[(module.ReceivedDataLength) / 2];

            for (int i = 0; i < data.Length; ++i)
            {
                data[i] = BitConverter.ToUInt16(module.ReceivedData, i * 2);
            }

            return err;
        }

        // Subcommand 249 with argument 0x0000 returns the current mode as a raw 16-bit value.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)207);
            data.SubCommand = 249;
            data.WriteUShort(0x0000);                                       // 0x0000 = get mode

            int err = base.Comm.Execute(data, true);
            if (err != 0) { return err; }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

		// Command 208 has no subcommand; the source and matrix bytes select a set of eight signed
		// 16-bit factors, returned as the four real terms followed by the four reactive terms at
		// offsets 0 to 14, so the reply needs 16 bytes.
		public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
														   ref short realK11, ref short realK12,
														   ref short realK21, ref short realK22,
														   ref short reacK11, ref short reacK12,
														   ref short reacK21, ref short reacK22)
		{
			// Stage the command to read.

			AEBusCmdData data = new AEBusCmdData((byte)208);
			data.WriteByte(source);
			data.WriteByte(matrix);

			// Read the data.

			int err = base.Comm.Execute(data, true);

			if (err != 0)
			{
				// Problem reading data.

				return err;
			}

			// Parse the data.

			realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
			realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
			realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
			realK22 = BitConverter.ToInt16(data.ReceivedData, 6);
			reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
			reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
			reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
			reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);

			return 0;   // success
		}

		// The out parameters are zeroed first so they are defined even when the exchange fails;
		// the reply is three bytes: address, rate and interface.
		public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
		{
			address = 0;
			rate = 0;
			serialInterface = 0;

			// Stage the command to read.
			AEBusCmdData data = new AEBusCmdData((byte)212);
			data.WriteByte(serialPort);

			// Read the data.
			int err = base.Comm.Execute(data, true);

			if (err != 0)
			{
				// Problem reading data.
				return err;
			}

			// Parse the data.
			address = data.ReceivedData[0];
			rate = data.ReceivedData[1];
			serialInterface = data.ReceivedData[2];

			return 0;   // success
		}

		#endregion

		#region Masked Faults

		// Command 214 with byte 0x00 requests the code list; the caller's list is emptied before
		// the exchange, so a failure leaves it empty.
		public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
		{
			faultList.Clear();

			// Stage the command to request the list of the available masked 
			// faults codes.

			AEBusCmdData data = new AEBusCmdData((byte)214);
			data.WriteByte(0x00);

			// Write the data.

			int err = Comm.Execute(data, true);

			if (err != 0)
			{
				// Tell the world about the problem.

				return err;
			}

			// There should be no odd number of bytes for the fault codes.  If there are, the
			// last byte is leftover and should be ignored.

			for (int i = 0; i < (data.ReceivedDataLength - 1); i += 2)
			{
				// Set up the next fault code.

				faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
			}

			return 0;   // success
		}

		// Command 215 is sent with no argument bytes, and seven raw bytes come back in order:
		// seconds, minutes, hours, day of week, day, month and year.
		public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
		{
			// The RTC object is created before the exchange, so on failure the caller still
			// receives a default-constructed instance rather than null.
			Time = new VFP.Forms.Configuration.RTC.RTC();

			// Stage the command to read the time and date.

			AEBusCmdData data = new AEBusCmdData((byte)215);

			// Read the data.			

			int err = base.Comm.Execute(data, true);

			if (err != 0)
			{
				return err;
			}

			// The bytes are copied without conversion or range checks, so any encoding the device
			// uses is passed through unchanged.
			Time.Seconds	= data.ReceivedData[0];
			Time.Minutes	= data.ReceivedData[1];
			Time.Hours		= data.ReceivedData[2];
			Time.DayOfWeek	= data.ReceivedData[3];
			Time.Day		= data.ReceivedData[4];
			Time.Month		= data.ReceivedData[5];
			Time.Year		= data.ReceivedData[6];

			return 0;   // success
		}

		#endregion
	}
}
