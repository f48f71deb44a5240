/*
 * Reads logging, communication-interface, calibration, diagnostic and clock settings from the
 * device, one query per method. Each query is built as an AEBusCmdData with a command byte and a
 * small selector payload. Most queries use 0xCF with a SubCommand that picks the function; the
 * last four use 0xD0, 0xD4, 0xD6 and 0xD7 directly. Every method sends its query through
 * this.Comm.Execute with the second argument true and, when the result is not CommErrors.Success,
 * returns that code before any response byte is read. On success the bytes in ReceivedData are
 * decoded into the ref or out arguments, and the Execute result is returned, except by the two
 * paged log readers, which loop over pages themselves and return 0.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;

using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434676_A00 : AEDevice,
        Forms.ResetStatistics.IResetStatistics,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewStandard,
        Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParameters, Forms.Configuration.Frequency.IGammaThreshold, Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParameters, Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, Forms.Configuration.Pulsing.ISlaveSinglePulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.ReflectedPower.IReflectedPowerTimerSimple,
        Forms.Configuration.SetpointRamping.ISetPointRamping,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.HardwareTuning.IHardwareFineTuning,
        Forms.AutoRun.IAutoRun, Forms.Technical.PIN.IPINEdit, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed, Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditor, Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeFinalOutput, Forms.Configuration.IEditRecipe, Forms.Configuration.CEX.ICexControl, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability,
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM,
        Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.SweepLog.ISweepLog,
        Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsSampleParams,
        Forms.TuningLog.ITuningLog,
        Forms.EasyButton.IEasyButton
    {

        // Returns the internal log's buffer mode as a 32-bit value from the first four response
        // bytes; when Execute fails, mode keeps whatever the caller passed in.
        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            // The two payload bytes form the query: the first picks the log (0 here, 1 in the
            // communication-log variant) and the second picks the item, 4 for buffer mode or 5 for
            // the process status mask under this same subcommand.
            busCmd.SubCommand = 0x15; //21;

            busCmd.WriteByte(0); //Internal Log Memory Buffer Mode
            busCmd.WriteByte(4); //Get

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // BitConverter reads in host byte order, so on a little-endian host ReceivedData[0] is
            // the lowest byte; the reply must hold at least four bytes.
            mode = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return returnValue;
        }

        // Same exchange as the internal-log buffer mode query, differing only in the first payload
        // byte, which selects log 1.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x15; //21;

            busCmd.WriteByte(1); //Communication Log Memory Buffer Mode
            busCmd.WriteByte(4); //Get

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return returnValue;
        }

        // Shares the subcommand and log selector of the internal buffer-mode query; only the item
        // byte changes from 4 to 5, and the answer is again a four-byte value read from offset 0.
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x15; //21;

            busCmd.WriteByte(0); //Internal Log Event
            busCmd.WriteByte(5); //Get

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            mask = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return returnValue;
        }

        // Fills eventList with one byte per event; the list is cleared only after a successful
        // exchange, so on failure it keeps its earlier contents.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x16; //22;

            // Subcommand 0x16 takes two 16-bit words; a first word of 0 asks for the list, while
            // GetInternalLoggingEventConfiguration sends 1 followed by an event number.
            busCmd.WriteUShort(0); //Internal Log Event
            busCmd.WriteUShort(0); //Get

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            eventList.Clear();
            // The reply starts with a 16-bit count and the event bytes follow from offset 2, so
            // the loop copies offsets 2 through count+1; a count of 3 copies ReceivedData[2], [3]
            // and [4], and a count of 0 leaves the list empty.
            UInt16 numEvents = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            for (int i = 2; i < numEvents + 2; i++)
            {
                eventList.Add(busCmd.ReceivedData[i]);
            }

            return returnValue;
        }

        // Decodes one event's settings and its attached command list; the ref arguments and
        // commands stay untouched when Execute fails.
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref Boolean enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x16; //22;

            busCmd.WriteUShort(1); //Internal Log Event
            busCmd.WriteUShort(eventNumber); //Get

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Byte 0 of the reply is not read; byte 1 becomes enabled (any nonzero value gives
            // true) and bytes 2 through 6 map one-to-one onto the next five arguments.
            enabled = BitConverter.ToBoolean(busCmd.ReceivedData, 1);
            polarity = busCmd.ReceivedData[2];
            timeBase = busCmd.ReceivedData[3];
            preTriggerEvents = busCmd.ReceivedData[4];
            postTriggerEvents = busCmd.ReceivedData[5];
            rfLoggingMode = busCmd.ReceivedData[6];

            // Byte 7 counts the command records that begin at offset 8, and commands is cleared
            // just before they are parsed.
            byte numCommands = busCmd.ReceivedData[7];
            commands.Clear();
            int pos = 8;

            // Each record is a command byte, a length byte and that many parameter bytes, so pos
            // advances by 2 plus the length; with records (0x10, 3, a, b, c) and (0x20, 0) the
            // first spans offsets 8 to 12 and the second starts at 13.
            for (int i = 0; i < numCommands; i++)
            {
                byte newCommand = busCmd.ReceivedData[pos];
                pos++;

                byte newParameter = busCmd.ReceivedData[pos];
                pos++;

                // A length of 0 still yields a zero-length array rather than null, so consumers
                // can read Length without a check.
                byte[] newParameterArray = new byte[newParameter];
                if (newParameter > 0)
                {
                    Array.Copy(busCmd.ReceivedData, pos, newParameterArray, 0, newParameter);
                    pos += newParameter;
                }

                commands.Add(new Tuple<byte, byte[]>(newCommand, newParameterArray));
            }

            return returnValue;
        }

        // Subcommand 0x17 takes one word naming the interface, 0x0001 here, 0x0002 for the flash
        // port and 0x0004 for Ethernet, and answers with a 16-bit state.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref Boolean enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x17; //23;

            // Select Interface
            busCmd.WriteUShort(0x0001); // Coldfire Host Port

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Only a reply of exactly 1 counts as enabled; 0 and any other value, such as 2, yield
            // false.
            enabled = (BitConverter.ToUInt16(busCmd.ReceivedData, 0) == 1);

            return returnValue;
        }

        // Same exchange as the host-port query with selector 0x0002, and the same exactly-1 rule
        // decides enabled.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref Boolean enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x17; //23;

            // Select Interface Coldfire Flash Port
            busCmd.WriteUShort(0x0002);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }
            enabled = (BitConverter.ToUInt16(busCmd.ReceivedData, 0) == 1);

            return returnValue;
        }

        // Ethernet variant of the interface query, selector 0x0004, again true only for a reply of
        // 1.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref Boolean enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x17; //23;

            // Select Interface
            busCmd.WriteUShort(0x0004); // Ethernet Port

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }
            enabled = (BitConverter.ToUInt16(busCmd.ReceivedData, 0) == 1);

            return returnValue;
        }

        // Downloads the whole internal data log page by page, joins the page bodies into one byte
        // list and splits it into DataLogEntry objects at 0xFF bytes. logEntries is cleared first,
        // so a failure part-way returns the error code with an empty list and discards pages
        // already read.
        public virtual int GetInternalDataLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            UInt16 page = 0x0000;
            UInt16 numPages = 0;
            logEntries.Clear();

            //Concatenate data from all pages into one large list, then break it up at the delimiter (0xFF) chars
            List<byte> fullLogData = new List<byte>();

            // The loop runs at least once and fetches pages 0 through numPages inclusive; numPages
            // is re-read from each reply, so if the device reports 2 the pages fetched are 0, 1
            // and 2, three requests in all.
            do
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xCF);
                busCmd.SubCommand = 0x18; //24;

                // Select Data Log 
                busCmd.WriteUShort(0x0000); // Internal Data Log
                // The page number goes in the second word, after the log selector; the device
                // answers with a six-byte header whose word at offset 2 gives the page count used
                // by the loop test.
                busCmd.WriteUShort(page);   // Send current Page Number

                int returnValue = this.Comm.Execute(busCmd, true);
                if (returnValue != CommErrors.Success)
                {
                    return returnValue;
                }

                //First two bytes are the page size, next two bytes are the total number of pages
                numPages = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

                //Add the remaining bytes to our list
                for (int i = 6; i < busCmd.ReceivedDataLength; i++)
                {
                    // Only bytes from offset 6 up to ReceivedDataLength are page body; the six
                    // header bytes are skipped so they never appear inside a log entry.
                    fullLogData.Add(busCmd.ReceivedData[i]);
                }

                // Incrementing after the append means the loop test compares the next page number
                // with the count just read from the device.
                page++;
            }
            while (page <= numPages);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();

            // Each search starts one byte past startIndex, so the delimiter at startIndex stays at
            // the head of its own entry and the next 0xFF ends it. For bytes FF 01 02 FF 03 the
            // first entry covers offsets 0 to 2, then the search from offset 4 finds nothing and
            // the final entry covers offsets 3 and 4. An empty buffer yields no entries.
            while (fullLogData.Count > 0)
            {
                // Since the search begins at index 1 or later, any hit is positive, which is why
                // the test below uses > 0 to tell a hit from no match.
                endIndex = fullLogData.IndexOf(0xFF, startIndex + 1);

                // IndexOf returns -1 when no further delimiter exists. In that case the rest of
                // the buffer becomes the final entry.
                if (endIndex > 0 )
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(fullLogData, startIndex, endIndex - startIndex));
                }
                else
                {
                    //last log entry in list (terminator not found)
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(fullLogData, startIndex, fullLogData.Count - startIndex));
                    // Leaving here is the only way out once data exists, because a found delimiter
                    // never shrinks fullLogData.
                    break;
                }
                //now move the start pointer to the end we just found.
                startIndex = endIndex;
            }
            // The result is the literal 0 rather than a Comm code; the only other returns are
            // failure codes passed back from Execute while paging.
            return 0;
        }

        // Communication-log counterpart of GetInternalDataLogContents: the same paging and 0xFF
        // splitting, with log selector 0x0001 instead of 0x0000.
        public virtual int GetCommunicationLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            UInt16 page = 0x0000;
            UInt16 numPages = 0;
            logEntries.Clear();

            //Concatenate data from all pages into one large list, then break it up at the delimiter (0xFF) chars
            List<byte> fullLogData = new List<byte>();

            do
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xCF);
                busCmd.SubCommand = 0x18; //24;

                // Select Data Log 
                busCmd.WriteUShort(0x0001); // Communication Log
                // As with the internal log, pages 0 through the count in each reply's offset-2
                // word are fetched, and a failed page returns with logEntries already emptied.
                busCmd.WriteUShort(page);   // Send current Page Number

                int returnValue = this.Comm.Execute(busCmd, true);
                if (returnValue != CommErrors.Success)
                {
                    return returnValue;
                }

                //First two bytes are the page size, next two bytes are the total number of pages
                numPages = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

                //Add the remaining bytes to our list
                for (int i = 6; i < busCmd.ReceivedDataLength; i++)
                {
                    fullLogData.Add(busCmd.ReceivedData[i]);
                }

                page++;
            }
            while (page <= numPages);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();

            while (fullLogData.Count > 0)
            {
                // Each entry begins at a 0xFF and runs up to the next one; if byte 0 is not 0xFF,
                // the bytes before the first delimiter become the first entry.
                endIndex = fullLogData.IndexOf(0xFF, startIndex + 1);

                if (endIndex > 0)
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(fullLogData, startIndex, endIndex - startIndex));
                }
                else
                {
                    //last log entry in list (terminator not found)
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(fullLogData, startIndex, fullLogData.Count - startIndex));
                    break;
                }
                //now move the start pointer to the end we just found.
                startIndex = endIndex;
            }
            // Returns 0 after splitting, as the internal-log reader does.
            return 0;
        }

        // Subcommand 0x19 with selector 0 returns the RF drive status as a 16-bit word from offset
        // 0.
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x19; //25;
            busCmd.WriteUShort(0x0000); // RF Drive Status command

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            RfDriveStatus = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // Reads one requested page of the sweep log and replaces entries with its records;
        // lastPage, taken from the reply, lets the caller decide whether to ask for more pages.
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<Forms.SweepLog.SweepLogEntry> entries)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x1B; //27;

            busCmd.WriteUShort(page);   // Send requested Page Number

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            //First two bytes are the page size, next two bytes are the total number of pages
            lastPage = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

            // The word at offset 4 is this page's byte count; adding the six header bytes turns it
            // into the exclusive end offset for the record loop.
            UInt16 pageSize = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
            //page size is the number of bytes on this page.  + 6 to account for the page header
            pageSize += 6;

            int pointer = 6;
            entries.Clear();

            // Records are 8 bytes each from offset 6; a byte count of 16 gives an end of 22 and
            // records at offsets 6 and 14, while a count of 0 leaves entries empty.
            for (; pointer < pageSize; pointer += 8)
            {
                // The 32-bit frequency word is widened to Int64 and scaled by DDSClockFrequency
                // over 2^32, with 2^31 added first so integer division rounds to nearest; a word
                // of 2^31 with a clock of 101 gives (101·2^31 + 2^31) / 2^32 = 51, where
                // truncation alone would give 50.
                Int64 tempFrequency = ((Int64)BitConverter.ToUInt32(busCmd.ReceivedData, pointer) * this.DDSClockFrequency + 2147483648L) / 4294967296L;  // Frequency = (Updates * DDS Clock + (2^ 31)) / (2^ 32)

                // Power is a signed Q15 fraction: the Int16 divided by 32768, so 16384 gives 0.5
                // and -32768 gives -1.0.
                float tempPower = (float)(BitConverter.ToInt16(busCmd.ReceivedData, pointer + 4) / (Math.Pow((double)2, 15)));

                // Reflected power is passed through as the raw unsigned word, with no scaling.
                UInt16 tempReflectedPower = BitConverter.ToUInt16(busCmd.ReceivedData, pointer + 6);

                entries.Add(new Forms.SweepLog.SweepLogEntry(tempFrequency, tempPower, tempReflectedPower));
            }

            return returnValue;
        }

        // Sends the source followed by two zero words and reads back a 16-bit offset from the
        // start of the reply; offset is unchanged on failure.
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x1D; //29;

            busCmd.WriteUShort(source);   // Write the Source
            busCmd.WriteUShort(0x0000);   // Write (not Update) the Calibration Values
            busCmd.WriteUShort(0x0000);   // Write the Calibration offset Value

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            offset = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // The reply holds two words, the minimum at offset 0 and the maximum at offset 2.
        public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x1E; //30;

            busCmd.WriteUShort(source); //  0 = Drive, 1 = Secondary

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            MinFrequency = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

            return returnValue;
        }

        // Uses the same subcommand as GetRFBiasDACCalValues but maps the caller's source onto the
        // second pair of selectors: 0 becomes 2, and any other value, not just 1, becomes 3.
        public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x1E; //30;

            if (source == 0)
            {
                busCmd.WriteUShort(0x2); // 2 = Drive 2
            }
            else
            {
                busCmd.WriteUShort(0x3); // 3 = Secondary 2
            }

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            MinFrequency = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

            return returnValue;
        }

        // Sends two selector words, source then thermistor; the reply is read as a signed 16-bit
        // correction, so negative values keep their sign.
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x20; //32;

            busCmd.WriteUShort(Source);
            busCmd.WriteUShort(Thermistor);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            ResistanceCorrection = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // The reply is a signed 32-bit fixed-point temperature difference read from offset 0.
        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x21; //33;
            busCmd.WriteUShort(Source);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Dividing by 65536 and then multiplying by 256 amounts to dividing by 256, so the raw
            // value carries 8 fractional bits: 640 gives 2.5 and -256 gives -1.0. The int-to-float
            // conversion keeps about 24 significant bits, so very large raw values lose their
            // lowest bits.
            ThermistorDeltaTemperature = (float)BitConverter.ToInt32(busCmd.ReceivedData, 0);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow((double)2, 8);

            return returnValue;
        }

        public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x22; //34;
            busCmd.WriteUShort(Source);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // The whole reply (offset 0, ReceivedDataLength bytes) goes through
            // ByteTools.ByteArrayToFixedPoint with arguments 14 and 2, the same conversion
            // GetDCCurrentOffset applies under subcommand 0x23.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength, 14, 2);

            return returnValue;
        }

        // Mirrors GetDCVoltageOffset exactly except for subcommand 0x23.
        public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x23; //35;
            busCmd.WriteUShort(Source);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength, 14, 2);

            return returnValue;
        }

        // Reads one 16-bit register; fpgaSelection and offset are sent in that order as two words.
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x27; //39;
            busCmd.WriteUShort(fpgaSelection);
            busCmd.WriteUShort(offset);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // Subcommand 0x30 with a zero word returns the non-volatile fault status word from offset
        // 0.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0x30; //48;
            busCmd.WriteUShort(0);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            status = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // Both detector readings come from a single reply, at offsets 0 and 2, so the pair is
        // taken from one exchange.
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x31; //49;
            busCmd.WriteUShort(0);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            detector1 = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

            return returnValue;
        }

        // Takes a single source word and returns a 16-bit scale factor from offset 0.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x32; //50;

            busCmd.WriteUShort(source);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            scaleFactor = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // The request layout matches the CEX phase offset query, a source word plus two zero
        // words, but under subcommand 0x33.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);
            busCmd.SubCommand = 0x33; //51;
            busCmd.WriteUShort(source);
            busCmd.WriteUShort(0);
            busCmd.WriteUShort(0);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // Subcommand 0xF9 with a zero word returns the calibration mode as a 16-bit value.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xCF);

            busCmd.SubCommand = 0xF9;
            busCmd.WriteUShort(0x0000);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return returnValue;
        }

        // Uses command 0xD0 directly with no SubCommand set; two single bytes pick source and
        // matrix.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22, ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xD0);
            busCmd.WriteByte(source);
            busCmd.WriteByte(matrix);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // The reply is eight signed words in fixed order: the real K11, K12, K21 and K22 at
            // offsets 0 to 6, then the reactive ones at offsets 8 to 14, so at least 16 bytes are
            // needed.
            realK11 = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(busCmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(busCmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(busCmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(busCmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(busCmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(busCmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(busCmd.ReceivedData, 14);

            return returnValue;
        }

        // The out parameters are zeroed first because C# requires them to be assigned on every
        // path, including the early return on failure, where the caller sees 0, 0, 0.
        public virtual int GetSerialPortParameters(Byte serialPort, out Byte address, out Byte rate, out Byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xD4);
            busCmd.WriteByte(serialPort);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Three single bytes in order: address, rate and interface.
            address = busCmd.ReceivedData[0];
            rate = busCmd.ReceivedData[1];
            serialInterface = busCmd.ReceivedData[2];

            return returnValue;
        }

        // faultList is cleared before the exchange, so a failed Execute returns its code with an
        // empty list.
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();

            AEBusCmdData busCmd = new AEBusCmdData(0xD6);
            busCmd.WriteByte(0);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Codes are consecutive 16-bit words; the bound ReceivedDataLength - 1 stops before a
            // trailing odd byte, so 5 bytes yield codes from offsets 0 and 2 and drop the last
            // byte, while 0 or 1 bytes yield none.
            for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));
            }

            return returnValue;
        }

        // Time is created before the exchange, so on failure the caller gets a freshly constructed
        // RTC rather than an unassigned out parameter.
        public virtual int GetTime(out Forms.Configuration.RTC.RTC Time)
        {
            Time = new VFP.Forms.Configuration.RTC.RTC();
            // Command 0xD7 is sent with no payload.
            AEBusCmdData busCmd = new AEBusCmdData(0xD7);

            int returnValue = this.Comm.Execute(busCmd, true);
            if (returnValue != CommErrors.Success)
            {
                return returnValue;
            }

            // Seven bytes map in order to seconds, minutes, hours, day of week, day, month and
            // year; the year is stored as the single byte received.
            Time.Seconds = busCmd.ReceivedData[0];
            Time.Minutes = busCmd.ReceivedData[1];
            Time.Hours = busCmd.ReceivedData[2];
            Time.DayOfWeek = busCmd.ReceivedData[3];
            Time.Day = busCmd.ReceivedData[4];
            Time.Month = busCmd.ReceivedData[5];
            Time.Year = busCmd.ReceivedData[6];

            return returnValue;
        }
    }
}
