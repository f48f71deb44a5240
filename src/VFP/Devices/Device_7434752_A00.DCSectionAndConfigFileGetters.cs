/*
 * Getters for one device model: each builds a bus command, runs it with Comm.Execute and decodes
 * fields from the reply bytes into its ref or out parameters. Most send DIAGNOSTIC_DATA_CONTROL
 * with a subcommand; the measurement correction factors, serial port, masked fault list and clock
 * readers each use their own command. A nonzero status from Comm.Execute is returned as is. Most
 * methods return on failure before touching their outputs; a few clear or reset them first. The
 * paged readers take their page or entry positions from header fields in each reply, so a caller
 * can walk the device's logs and configuration file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;

namespace VFP.Devices
{
    internal partial class Device_7434752_A00 : AEDevice, IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IArcConfiguration,
        IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics, IDataLogging,
        IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Reads the whole communication log one page at a time into a single byte buffer, then
        // splits that buffer into entries. Returns the first nonzero status. Because logEntries is
        // cleared first, the list is empty after any failure.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // lastPage starts at 0 and is overwritten by each reply, so the do-while always
            // fetches page 0, even when the log is empty.
            UInt16 page = 0;
            UInt16 lastPage = 0;
            logEntries.Clear();

            List<byte> bytes = new List<byte>();

            do
            {
                var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

                cmd.SubCommand = (byte)AEBusSubCommand.SDM_READ_COMMUNICATION_LOG_ENTRY;
                // Asks for exactly one page per request; the loop advances page itself.
                cmd.WriteUShort(1);             // Number of pages
                cmd.WriteUShort(page);          // Page number

                int ret = Comm.Execute(cmd, true);

                if (ret != 0)
                {
                    // A failure on a later page discards every byte gathered from earlier pages.
                    return ret;
                }

                // Bytes 2 and 3 of every reply give the index of the last page. The value is read
                // again on each page, so the loop bound follows the newest reply. For example, if
                // lastPage is 2, pages 0, 1 and 2 are fetched.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Skips the reply header and appends only the payload. Pages are joined without
                // separators, so one log entry can run across a page boundary.
                for (int i = (int)AEBusReceivedDataCharacter.SDM_COMM_LOG_START_OF_DATA; i < cmd.ReceivedDataLength; i++)
                {
                    bytes.Add(cmd.ReceivedData[i]);
                }

                page++;
            }
            while (page <= lastPage);

            // We have the message.  Let's split it up at the terminators
            int lastSSE3diagnosticMessageTerminator = 0;
            int nextSSE3diagnosticMessageTerminator = 0;

            logEntries.Clear();

            // If byte count is 0, then no messages so return
            if (bytes.Count == 0)
            {
                return 0;
            }

            while (true)
            {
                // The search starts one past the previous terminator, so a 0xFF at index 0 is
                // never treated as a terminator. Each slice runs from the previous terminator,
                // inclusive, up to the next one. Every entry after the first therefore begins with
                // the 0xFF byte. Example: A,B,FF,C,FF,D gives slices (0,2)=A,B, (2,2)=FF,C and
                // (4,2)=FF,D.
                nextSSE3diagnosticMessageTerminator = bytes.IndexOf((byte)0xff, lastSSE3diagnosticMessageTerminator + 1);

                // IndexOf returns -1 when no 0xFF is left. Since the search never starts at 0, a
                // hit is always positive.
                if (nextSSE3diagnosticMessageTerminator > 0)
                {
                    logEntries.Add(new DataLogEntry(bytes, lastSSE3diagnosticMessageTerminator, nextSSE3diagnosticMessageTerminator - lastSSE3diagnosticMessageTerminator));
                }
                else
                {
                    // The rest after the final terminator, or the whole buffer if there is none,
                    // becomes the last entry. A buffer ending in 0xFF still adds a one-byte entry:
                    // A,FF gives A and then FF.
                    logEntries.Add(new DataLogEntry(bytes, lastSSE3diagnosticMessageTerminator, bytes.Count - lastSSE3diagnosticMessageTerminator));
                    break;
                }

                lastSSE3diagnosticMessageTerminator = nextSSE3diagnosticMessageTerminator;
            }

            return 0;
        }

        // Reads a single sweep-log page. The caller chooses the page and gets lastPage back to
        // decide how far to go. entries is cleared only after a successful reply.
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.SDM_READ_SWEEP_LOG_PAGE;
            cmdData.WriteUShort(page);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // Reply header: bytes 2 and 3 give the last page index, bytes 4 and 5 give the byte
            // count of the records, and the records start at offset 6.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            UInt16 fieldCount = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // Turns the byte count into an end offset. Each record is 8 bytes: a UInt32 frequency
            // word, an Int16 phase and a UInt16 load power. Example: a count of 16 gives an end of
            // 22, so records are read at 6 and 14.
            fieldCount += 6;
            int position = 6;

            entries.Clear();

            for (; position < fieldCount; position += 8)
            {
                // Scales the frequency word by DDSClockFrequency / 2^32. The (long) casts make the
                // product 64-bit, and adding 2^31 before dividing rounds to the nearest unit.
                // Example: a word of 2^30 with a clock of 100000000 gives (2^30*100000000 + 2^31)
                // / 2^32 = 25000000.
                long frequency = ((long)(UInt32)BitConverter.ToUInt32(cmdData.ReceivedData, position) * DDSClockFrequency + (long)Math.Pow(2, 31)) / 4294967296;
                // Divides the signed 16-bit raw phase by 2^15, so the result lies from -1 up to
                // just under 1. For example, 16384 gives 0.5 and -32768 gives -1.
                float phase_deg = (float)(BitConverter.ToInt16(cmdData.ReceivedData, position + 4) / Math.Pow(2, 15));
                // Load power is passed on as the raw 16-bit value, with no scaling here.
                UInt16 load_pwr = BitConverter.ToUInt16(cmdData.ReceivedData, position + 6);

                entries.Add(new SweepLogEntry(frequency, phase_deg, load_pwr));
            }

            return ret;
        }

        // Reads the CEX phase offset calibration for one source. The request carries the source
        // followed by two zero words. Only the first reply word is returned.
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.CEX_PHASE_OFFSET_CAL_READ;

            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // Reads one 16-bit register. fpgaSelection picks the FPGA and offset picks the register
        // within it. The value is the first word of the reply.
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.DC_SECTION_READ_FPGA_REG;

            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // Reads the non-volatile masked fault status word. The single zero word is the only
        // request payload.
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.MASKED_FAULTS_NV;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            status = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // Reads the CEX output amplitude scale factor for one source. Unlike the phase calibration
        // reads, the request carries only the source word.
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.CEX_OUTPUT_AMPL_CAL_READ;

            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            scaleFactor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // The request layout matches GetCEXPhaseOffsetCalibration: the source plus two zero words.
        // Only the subcommand differs.
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.CEX_OUTPUT_PHASE_CAL_READ;

            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // Returns the raw 16-bit DC voltage reading, with no unit conversion here. GetDCCurrent
        // and GetDCPower below follow the same pattern.
        public virtual int GetDCVoltage(ref UInt16 voltage)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.DC_READ_VOLTAGE;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            voltage = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        public virtual int GetDCCurrent(ref UInt16 current)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.DC_READ_CURRENT;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            current = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // The power value comes from the device's voltage-current product subcommand, not from
        // multiplying the two readings here.
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.DC_READ_VOLTAGE_CURRENT_PRODUCT;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            power = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        // Reads the latched DC fault log as 16-bit words. data is replaced with a new array only
        // on success, so on failure the caller's array is left as it was.
        public virtual int GetDCLatchedFaultLog(ref UInt16[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmdData.SubCommand = (byte)AEBusSubCommand.DC_FAULT_LOG;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // Sizes the array from the reply length in bytes. An odd trailing byte is dropped; for
            // example, 11 bytes give 5 words.
            data = new UInt16[cmdData.ReceivedDataLength / 2];

            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(cmdData.ReceivedData, i * 2);

            }

            return ret;
        }

        // Reads one chunk of the configuration error log from startEntry. On success, startEntry
        // is overwritten with the value in reply bytes 0 and 1, and nextEntry comes from bytes 4
        // and 5; bytes 2 and 3 are not used. The text from offset 6 is split into trimmed entries.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmd.SubCommand = (byte)AEBusSubCommand.CONFIG_ERROR_LOG;

            cmd.WriteUShort(startEntry);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            entries.Clear();

            // Decodes the text with the system's default code page, so non-ASCII bytes depend on
            // the machine's settings.
            string str = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);

            int terminator = 0;

            while (true)
            {
                // Splits at each ':' and then once at '.'. Example: "A: B. " gives "A", then " B.
                // " has no ':' and its '.' at index 2 gives "B", then " " ends the loop. Any text
                // after the last separator is dropped. A separator at index 0 counts as not found,
                // so ":X." falls to the '.' branch and gives ":X".
                terminator = str.IndexOf(':');

                if (terminator > 0)
                {
                    entries.Add(str.Substring(0, terminator).Trim());
                    str = str.Substring(terminator + 1);
                }
                else
                {
                    terminator = str.IndexOf('.');

                    if (terminator <= 0)
                    {
                        break;
                    }

                    entries.Add(str.Substring(0, terminator).Trim());
                    str = str.Substring(terminator + 1);
                }
            }

            return ret;
        }

        // Reads one page of the configuration file, starting at startByte. data is grown to at
        // least 248 bytes before the request, so it has that size even if the request fails. The
        // reply gives the actual start, the page length and the next byte position. The payload
        // after the 6-byte header is copied to the start of data.
        public virtual int GetConfigFileData(ref byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmd.SubCommand = (byte)AEBusSubCommand.READ_CONFIG_FILE_DATA;

            cmd.WriteUShort(startByte);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            if (cmd.ReceivedDataLength < 6)
            {
                // A reply shorter than the 6-byte header returns -1 and leaves the ref positions
                // unchanged.
                return -1;
            }

            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // Copies the full payload length as received, whatever pageLength says. Bytes past the
            // payload in data keep their earlier contents.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

            return ret;
        }

        // The configuration file length is a 32-bit value, unlike the 16-bit page positions used
        // by GetConfigFileData.
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmd.SubCommand = (byte)AEBusSubCommand.READ_CONFIG_FILE_LENGTH;

            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Reads the configuration erase status word as a raw value.
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmd.SubCommand = (byte)AEBusSubCommand.CONFIG_ERASE_STATUS;

            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Reads the calibration mode word as a raw value.
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            var cmd = new AEBusCmdData((byte)AEBusCommand.DIAGNOSTIC_DATA_CONTROL);

            cmd.SubCommand = (byte)AEBusSubCommand.READ_CALIBRATION_MODE;

            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Uses its own command, not a diagnostic subcommand. source and matrix are sent as single
        // bytes.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12,
            ref Int16 realK21, ref Int16 realK22, ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.GET_MEASUREMENT_CORRECTION_FACTORS);
            cmdData.WriteByte(source);
            cmdData.WriteByte(matrix);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // The reply holds eight signed 16-bit values: four real terms at bytes 0 to 7, then
            // four reactive terms at bytes 8 to 15, each in K11, K12, K21, K22 order.
            realK11 = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmdData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmdData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmdData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmdData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmdData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmdData.ReceivedData, 14);

            return ret;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters are zeroed first, so on a failed request the caller gets zeros.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.GET_SERIAL_PORT_PARAMETERS);
            cmdData.WriteByte(serialPort);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // Reply bytes 0, 1 and 2 are the address, rate and interface codes, passed on
            // undecoded.
            address = cmdData.ReceivedData[0];
            rate = cmdData.ReceivedData[1];
            serialInterface = cmdData.ReceivedData[2];

            return ret;
        }

        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // The list is cleared before the request, so a failure leaves it empty, not stale.
            faultList.Clear();

            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.GET_MASKED_FAULT_LIST_NV_LATCH);
            cmdData.WriteByte(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // Reads 16-bit codes from consecutive byte pairs. The bound of length minus 1 drops an
            // odd trailing byte; for example, 5 bytes give codes at offsets 0 and 2.
            for (int i = 0; i < (cmdData.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return ret;
        }

        // Time is created before the request, so a failed read returns a default RTC object.
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            Time = new VFP.Forms.Configuration.RTC.RTC();

            var cmd = new AEBusCmdData((byte)AEBusCommand.GET_RTC);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }

            // Reply bytes 0 to 6 hold seconds, minutes, hours, day of week, day, month and year,
            // one byte each. The year is therefore limited to 0-255 as sent by the device.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            // 0-SUN, 1-MON, 2-TUE, 3-WED, 4-THU, 5-FRI, 6-SAT
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return ret;
        }
    }
}
