/*
 * Reads values from the device: configuration-file data, snapshots, calibration values, statistics
 * and other settings. Every method follows the same round trip. It builds an AEBusCmdData with a
 * command byte, an optional SubCommand and a small argument payload. It sends that through
 * Comm.Execute(command, true) and returns any nonzero result at once. Only after a zero result
 * does it decode fixed offsets of command.ReceivedData into the caller's ref or out parameters.
 * BitConverter reads multi-byte fields in the host's byte order. GetSnapshot also copies the two
 * regulation-mode bytes it decodes into the RegulationMode and State0RegulationMode members.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Statistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Monitor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice,
		                                IPowerOnOff,
		                                IControlMode,
		                                IRegulationModeMultiLevelPulsing,
		                                IRegulationMode,
		                                ISetpointDualLevelPulsing,
		                                ISetpoint,
		                                IPowerReadoutSingleDualPulsing,
		                                IFrequencyReadoutSingleDualPulsing,
		                                IExternalReadbackBias,
		                                IUnitInfo,
		                                IFenneRo,
		                                IProcessStatus,
		                                IGeneratorReadings,
		                                IFaultsWarnings,
		                                IBasicViewDualPulsing,
		                                IBasicViewStandard,
		                                IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		                                IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		                                IFrequencyBasicMultiLevelPulsing,
		                                IFrequencyBasic,
		                                ITuningParametersDualLevelDecoupledMinMaxPulsing,
		                                IGammaThresholdModeMultiLevelPulsing,
		                                IGammaThresholdMultiLevelPulsing,	
		                                IIgnitionMode,
		                                IFrequencyStepMultiLevelPulsing,	
		                                IFrequencyStep,
		                                IFrequencyStepGain,
		                                ISweepAutoFrequency,
		                                IFrequencySkip,
		                                IFrequencyTuningMode,
		                                IFrequencyTuningMaskTimeMultiLevelPulsing,  
		                                IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
		                                IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, 
		                                IConfigurableIgnitionMultiLevelPulsing,
		                                IFrequencyTuningMaxTimeMLP,
		                                IFastIgnitionTuningStepBounds,
		                                IFastIgnitionTuning,
		                                IFastIgnition,
		                                ITuningDelayEvent,
		                                IModelBasedMultiLevelPulsingSecondState,
		                                IModelBasedMultiLevelPulsing,
		                                IModelBasedMultiLevelPulsingAE,
		                                IPulsingMode,
		                                IPulsingParametersTenthsSimultaneousSend, 
		                                ISyncDelayDualPulsing,
		                                ISlaveDualPulsing,
		                                IPulsingOutput,
		                                IPulsingRamp,
		                                IPulseMeasurementDelays,
		                                ISetPointRampingMultiLevelPulsing,
		                                IRampingMemoryMode,
		                                ISweepParametersMultiLevelPulsing,
		                                IPulsingCapabilities,
		                                IPowerLimitsCorrectionCoeff,
		                                IPowerLimits,
		                                IPulseWarningFaultStatus,
		                                IMeasuredPulsingParametersOutputDelaysFormat2,
		                                IMeasuredPulsingParameters,
		                                IPulseWarningErrorThreshold,
		                                IPowerEdgeRampingDualPulsingOffState,
		                                IFrequencyEdgeRampingDualPulsing,
		                                IArcConfigurationReflectedPowerThreshold,
		                                IArcConfiguration,
		                                IArcStatus,
		                                ISerialPort,
		                                INetwork,
		                                IDeviceConfig,
		                                IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
		                                IEditRecipeDualPulsingFinalOutputFreqDuty,
		                                IEditRecipeDualPulsingFinalOutput,
		                                IEditRecipeDualPulsing,
		                                IEditRecipe,
		                                IRecipeOperation,
		                                IUserReadbackFilterConfig,
		                                IUserCardLowScale,
		                                IUserCardConfiguration,
		                                ICexControl,
		                                IRealTimeClock,
		                                IReflectedPowerTimer,
		                                IAutoStabilityExtended,
		                                IAutoStability,
		                                IDualPulsingParamConsolidated,
		                                IWatchdog,
		                                IIMDControl,
		                                IPINReadOnly,
		                                IPINEdit,
		                                ITemporaryPINEdit,
		                                IExtendedTemporaryPINEdit,
		                                IExtendedPINEdit,
		                                IExtendedPINReadOnly,
		                                IPerformanceMonitorStatistics,
		                                IFanOperation4,
		                                IFanSpeed4SingleCommand,
		                                IFanSmokeDetector2,
		                                ILEDPanel,
		                                IACLine3Phase,
		                                IDCVoltageOffsetCalibration,
		                                IDCCurrentOffsetCalibration,
		                                IPhaseOffsetCalibration,
		                                IOutputAmplitudeScaleFactor,
		                                IOutputPhaseCalibrationValue,
		                                ILoopOperationRFBiasSecondary,
		                                ILoopOperationRFBiasDrive,
		                                IDACSlider,
		                                IMotherboardOnboardADC,
		                                IUserCardADC,
		                                IDCSectionADC2,
		                                IDCSectionADC1,
		                                IRFCBoardADCControl,
		                                IMeasurementData,
		                                IMeasurementCorrectionFactors,
		                                IMaskedFaultsNVSetState,
		                                IMaskedFaultsNV,
		                                IRegisterEditor32BitDLP,
		                                IZynqRegisterSection,
		                                IControlLoopGainZenteno,
		                                IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
		                                IThermistorDCRFColdplateHeatedAmbientCombiner,
		                                IAirFlowCFM,
		                                IThermistorDeltaTemperature,
		                                IThermistorResistanceCorrection,
		                                IUserCardBase,
		                                IOutputLatchData,
		                                IInputLatchData,
		                                IUserCardSetpointInputUnsignedGain,
		                                IUserCardDCBiasInputUnsignedGain,
		                                IForwardPowerDAC,
		                                IReflectedPowerDAC,
		                                IDeliveredPowerDAC,
	                                    IEEPROMDigitalSignature,
		                                IEEPROM,
		                                ILogging,
		                                ISmithChart,
		                                IStatisticsDisplay,
		                                IStatisticsParametersDualPulsingAcquisitionPercentMode,	
		                                IMonitor,
		                                IDataLogging,
		                                IInternalLoggingWithStatus,
		                                IInternalLogging,
		                                ILoggingEvent,
		                                ICommunicationLogging,
		                                ICustomerInternalDataLogging,
		                                ISweepLogWithPSync,
		                                ISweepLog,
		                                ITuningLogDualPulsing,
		                                ITuningLog,
		                                IFastDAQThresholdTriggersDebug,
		                                IFastDAQThresholdTriggers,
		                                IFastDAQ,
		                                IResetStatistics,
		                                IAutoRun,
		                                IConfigFile,
                                        IEasyButtonConfigFile,
		                                IEasyButton
    {
        // Uses subcommand 0x31 of command 0xCF with a single zero 16-bit argument. It decodes two
        // 16-bit readings that sit side by side at reply offsets 0 and 2.
        public virtual int GetSmokeDetectorValues(ref UInt16 detector1, ref UInt16 detector2)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x31;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            // The early return comes before either ref parameter is written, so on a failed
            // exchange the caller's variables keep whatever they held before the call.
            if (result != 0)
                return result;
            detector1 = BitConverter.ToUInt16(command.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(command.ReceivedData, 2);
            return result;
        }

        // Sends the caller's source selector as the 16-bit argument to subcommand 0x32. It reads
        // back one 16-bit scale factor from offset 0. On a nonzero result scaleFactor is left
        // untouched.
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x32;
            command.WriteUShort(source);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            scaleFactor = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Builds a six-byte argument for subcommand 0x33: the source selector followed by two zero
        // 16-bit words. Only the first 16 bits of the reply are decoded into value.
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x33;
            command.WriteUShort(source);
            command.WriteUShort(0);
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Subcommand 0x34 with a zero argument. Unlike most getters here, it decodes a 32-bit
        // field, taking reply bytes 0 to 3 into delay.
        public virtual int GetActualMeasurementDelayTime(ref UInt32 delay)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x34;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Subcommand 0x44 with a zero argument; the 16-bit result at offset 0 goes into power only
        // when Execute returns 0.
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x44;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            power = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Sends subcommand 0x4E with argument 0. The bytes on the wire match
        // GetFastDAQDebugChannelVariable called with channel 0, and the reply is decoded the same
        // way.
        public virtual int GetFastDAQDebugMode(ref UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x4E;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Shares subcommand 0x4E with GetFastDAQDebugMode but puts the channel in the argument
        // word. The first 16 bits of the reply are stored in variable.
        public virtual int GetFastDAQDebugChannelVariable(UInt16 channel, ref UInt16 variable)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x4E;
            command.WriteUShort(channel);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            variable = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Fetches one page of the configuration error log starting at startEntry. Reply bytes 0-1
        // hold the start index the device actually used and bytes 4-5 the index to ask for next;
        // bytes 2-3 are not read. The text from byte 6 onward is split into entries. Both indexes
        // are written back through ref, so a caller can feed nextEntry into startEntry for the
        // following page.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE1;
            command.WriteUShort(startEntry);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            startEntry = BitConverter.ToUInt16(command.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(command.ReceivedData, 4);
            // The list is cleared only after a successful exchange, so on a nonzero result the
            // caller's list keeps its previous entries.
            entries.Clear();
            // The payload is decoded with Encoding.Default, whose code page depends on the runtime
            // and machine. It covers bytes 6 through ReceivedDataLength - 1, with the 6-byte
            // header excluded.
            string log = System.Text.Encoding.Default.GetString(command.ReceivedData, 6, command.ReceivedDataLength - 6);
            int delim = 0;
            // Each pass takes the text up to the first colon if one exists past position 0;
            // otherwise it takes the text up to the first period. It trims the piece, adds it, and
            // continues after the delimiter. Example: "Bad key: Missing end." gives "Bad key",
            // then " Missing end." gives "Missing end", then "" stops the loop.
            while (true)
            {
                delim = log.IndexOf(':');   // format error
                // A delimiter at index 0 fails the > 0 test. If neither search finds one beyond
                // the start, the loop ends, and any trailing text without a delimiter is not
                // added.
                if (delim > 0)
                {
                    entries.Add(log.Substring(0, delim).Trim());
                    log = log.Substring(delim + 1);
                }
                else
                {
                    delim = log.IndexOf('.');   // regular error
                    if (delim > 0)
                    {
                        entries.Add(log.Substring(0, delim).Trim());
                        log = log.Substring(delim + 1);
                    }
                    else
                        break;
                }
            }
            return result;
        }

        // Reads one page of the configuration file starting at startByte. The reply has a 6-byte
        // header: start at offset 0, page length at 2 and next offset at 4. The bytes after the
        // header are copied into data from index 0. The header values are returned through ref so
        // the caller can continue from nextByte.
        public virtual int GetConfigFileData(ref byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            // An array of 248 bytes or more is reused as the caller's buffer. A smaller one is
            // replaced through the ref parameter with a fresh 248-byte array, so the caller sees
            // the new reference even if the exchange later fails.
            if (data.Length < 248)
                data = new byte[248];
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE4;
            command.WriteUShort(startByte);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            // This check runs only after Execute succeeds. A reply too short to hold the three
            // header words yields -1 and leaves startByte, pageLength, nextByte and data's
            // contents unchanged.
            if (command.ReceivedDataLength < 6)
                return -1;
            startByte = BitConverter.ToUInt16(command.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(command.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(command.ReceivedData, 4);
            // The copy count is taken from ReceivedDataLength rather than from pageLength. For
            // example, a 70-byte reply copies 64 bytes into data[0..63], and anything already
            // stored beyond index 63 stays as it was.
            Array.Copy(command.ReceivedData, 6, data, 0, command.ReceivedDataLength - 6);
            return result;
        }

        // Subcommand 0xE5 with a zero argument; the reply's first four bytes are read as the
        // 32-bit file length.
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE5;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            length = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Subcommand 0xE6 with a zero argument; the 16-bit status at offset 0 is returned through
        // status on success only.
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE6;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            status = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Subcommand 0xF9 with a zero argument; mode receives the 16-bit value at reply offset 0.
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xF9;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Uses command 0xD0 directly, with no SubCommand, and two one-byte arguments: source, then
        // matrix. The reply holds eight signed 16-bit values in 2x2 order K11, K12, K21, K22. The
        // real set sits at offsets 0-6 and the reactive set at offsets 8-14.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData command = new AEBusCmdData(0xD0);
            command.WriteByte(source);
            command.WriteByte(matrix);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            realK11 = BitConverter.ToInt16(command.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(command.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(command.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(command.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(command.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(command.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(command.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(command.ReceivedData, 14);
            return result;
        }

        // Command 0xD4 with the port number as a single byte. The reply's first three bytes map
        // one-to-one to address, rate and serialInterface.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every return path. Zeroing them first means a
            // failed exchange hands the caller zeros rather than stale values.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData command = new AEBusCmdData(0xD4);
            command.WriteByte(serialPort);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            address = command.ReceivedData[0];
            rate = command.ReceivedData[1];
            serialInterface = command.ReceivedData[2];
            return result;
        }

        // Command 0xD6 with a single zero byte. The reply is read as a packed run of 16-bit fault
        // codes.
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // The list is emptied before the request is sent, so on a failed exchange the caller
            // gets an empty list. GetConfigErrorLog behaves differently and keeps the old
            // contents.
            faultList.Clear();
            AEBusCmdData command = new AEBusCmdData(0xD6);
            command.WriteByte(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            // The bound ReceivedDataLength - 1 keeps i + 1 inside the payload, so an odd trailing
            // byte is ignored. For example, 7 bytes yields codes at offsets 0, 2 and 4, and byte 6
            // is dropped. A zero-length reply yields an empty list.
            for (int i = 0; i < command.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(command.ReceivedData, i));

            return result;
        }

        // Command 0xD7 carries no argument. The reply is seven single bytes, read in order as
        // seconds, minutes, hours, day of week, day, month and year.
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // The RTC object is allocated before the exchange so that Time is always assigned. On
            // a nonzero result the caller receives this freshly constructed object with no fields
            // set from the device.
            Time = new VFP.Forms.Configuration.RTC.RTC();
            AEBusCmdData command = new AEBusCmdData(0xD7);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            Time.Seconds = command.ReceivedData[0];
            Time.Minutes = command.ReceivedData[1];
            Time.Hours = command.ReceivedData[2];
            Time.DayOfWeek = command.ReceivedData[3];
            Time.Day = command.ReceivedData[4];
            Time.Month = command.ReceivedData[5];
            Time.Year = command.ReceivedData[6];
            return result;
        }

        // Reads a full status snapshot into the caller's dictionary. The request and reply layout
        // depend on AppStatus.VFP_MODE: AE mode sends command 0xDE with no argument, and any other
        // mode sends 0xDB with argument byte 0x07. Each key is written through the indexer, which
        // adds it or replaces an existing array, so keys this call does not produce keep earlier
        // values. On a failed exchange the method returns before touching the dictionary.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData command = new AEBusCmdData(0xDE);
                int result = Comm.Execute(command, true);
                if (result != 0)
                    return result;
                // AE layout: the fields start at offset 0 with forward, reflected and delivered
                // power and setpoint as 16-bit fields. They are followed by real and reactive
                // impedance and frequency as 4-byte fields, and regulation mode at 20-21. Bytes
                // 22-23 are not read before the State0 group begins at 24.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(command.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(command.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(command.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(command.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(command.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first of the two regulation-mode bytes is copied into the
                // RegulationMode member. This happens each time a snapshot is read, so the member
                // follows the latest successful snapshot.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                // The State0 group repeats the first group's pattern at offsets 24-45. It holds
                // four 16-bit power and setpoint fields, three 4-byte impedance and frequency
                // fields, and a 2-byte regulation mode at 44.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(command.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(command.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(command.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(command.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(command.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As with RegulationMode, only byte 0 of the State0 regulation-mode field is kept
                // in State0RegulationMode.
                this.State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(command.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived rather than copied: it is bit 5 of the first process-status
                // byte. For example, 0x20 gives (0x20 >> 5) & 1 = 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // In the AE layout bytes 50-51 are skipped and the control-loop status sits at
                // 52-53. Only this branch writes ControlLoopStatus; the other branch leaves any
                // existing entry for that key unchanged.
                Array.Copy(command.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // Control mode is a single byte at offset 55; byte 54 is not read in this layout.
                Array.Copy(command.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // The whole reply, ReceivedDataLength bytes from offset 0, is also stored under
                // Full, so consumers can read fields that have no key of their own.
                snapshotValues[SnapshotVars.Full] = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, snapshotValues[SnapshotVars.Full], command.ReceivedDataLength);
            }
            else
            {
                // Non-AE layout: every field is shifted relative to the AE reply. Forward power
                // starts at offset 2, with bytes 0-1 unread, and the power and setpoint fields run
                // through 8-9. Bytes 10-11 are skipped before real impedance at 12.
                AEBusCmdData command = new AEBusCmdData(0xDB);
                command.WriteByte(0x07);
                int result = Comm.Execute(command, true);
                if (result != 0)
                    return result;
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(command.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(command.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(command.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(command.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // Regulation mode sits at 24-25 here versus 20-21 in the AE layout, and the State0
                // group follows immediately at 26 with no gap.
                Array.Copy(command.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // As in the AE branch, only the first regulation-mode byte is copied into
                // RegulationMode.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(command.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(command.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(command.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(command.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(command.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // Only byte 0 of the State0 regulation mode at 48-49 is kept in
                // State0RegulationMode.
                this.State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status occupies 50-53 in this layout; OutputOn below is again bit 5 of
                // its first byte.
                Array.Copy(command.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // Control mode is read from offset 54 here, one byte earlier than in the AE
                // layout, and no control-loop status is decoded in this mode.
                Array.Copy(command.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, snapshotValues[SnapshotVars.Full], command.ReceivedDataLength);
            }

            // Both branches return any nonzero Execute result early, so reaching this point means
            // the exchange succeeded.
            return 0;
        }

        // Command 0xDC with two zero 16-bit arguments. The reply is read as a packed run of 32-bit
        // counters.
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            AEBusCmdData command = new AEBusCmdData(0xDC);
            command.WriteUShort(0);
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            // On success the caller's array is replaced with one sized by integer division, and
            // any 1 to 3 leftover bytes are ignored. For example, an 18-byte reply gives 4 values
            // from offsets 0, 4, 8 and 12. On failure the caller's existing array is left as it
            // was.
            stats = new UInt32[command.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(command.ReceivedData, 4 * i);
            return result;
        }

    }

}
