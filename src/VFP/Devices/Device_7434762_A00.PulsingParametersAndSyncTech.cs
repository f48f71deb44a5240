/*
 * Reads pulsing, tuning, ignition, logging, pulse-sync, reflection-coefficient and SyncTech
 * settings from the generator. Most methods build one GET_PARAMETERS command with a subcommand and
 * sometimes a selector word, then send it through this.Comm.Execute. They then decode fields at
 * fixed byte offsets of ReceivedData. A nonzero Execute status is returned at once; ref outputs
 * then keep the caller's value, while out outputs keep the zero set at entry. The two log readers
 * request pages in a loop, collect the payload bytes into one list, and only then split that list
 * into entries. The methods share no state apart from Comm, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using System.Diagnostics;

using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        #region Public methods

        // Any state other than IN_USE selects CURRENT, so an unrecognised code quietly reads the
        // current ramp time instead. The reply's first two bytes become time; on a nonzero status
        // time is left as the caller passed it.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_FIXED_FREQUENCY_RAMP_TIME;

            // Only the IN_USE code is compared here, and the selector sent is the same enum value
            // cast to short.
            if (state == (int)InfoCommandSet.FixedFrequencyRampTimeState.IN_USE)
            {
                cmd.WriteShort((short)InfoCommandSet.FixedFrequencyRampTimeState.IN_USE);
            }
            else
            {
                cmd.WriteShort((short)InfoCommandSet.FixedFrequencyRampTimeState.CURRENT);
            }

            // The status is returned before ReceivedData is touched, so a failed read never parses
            // a stale or empty reply.
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Shares GET_TUNING_MASK_TIME with GetActualTuningMaskTime and differs only in the
        // selector word. Callers pass the plain IN_USE code, which is mapped here to
        // IN_USE_REQUESTED; every other value maps to CURRENT_REQUESTED.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_TUNING_MASK_TIME;

            // The comparison uses AutoTuningMaskTimeState.IN_USE, not IN_USE_REQUESTED, so a
            // caller passing IN_USE_REQUESTED itself would fall to the CURRENT branch.
            if (state == (int)InfoCommandSet.AutoTuningMaskTimeState.IN_USE)
            {
                cmd.WriteShort((short)InfoCommandSet.AutoTuningMaskTimeState.IN_USE_REQUESTED);
            }
            else
            {
                cmd.WriteShort((short)InfoCommandSet.AutoTuningMaskTimeState.CURRENT_REQUESTED);
            }

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Same request as GetRequestedTuningMaskTime with the ACTUAL selectors. IN_USE maps to
        // IN_USE_ACTUAL and every other state to CURRENT_ACTUAL, and the first two reply bytes are
        // read as maskTime.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_TUNING_MASK_TIME;

            if (state == (int)InfoCommandSet.AutoTuningMaskTimeState.IN_USE)
            {
                cmd.WriteShort((short)InfoCommandSet.AutoTuningMaskTimeState.IN_USE_ACTUAL);
            }
            else
            {
                cmd.WriteShort((short)InfoCommandSet.AutoTuningMaskTimeState.CURRENT_ACTUAL);
            }

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // State 0 asks for the current set and any nonzero state asks for the in-use set. The
        // reply is read as four packed fields in 12 bytes: 2-byte step direction, 2-byte detection
        // threshold, 4-byte step size and 4-byte start frequency.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_CONFIGURABLE_IGNITION_PARAMETERS;

            if (state == 0)
            {
                cmd.WriteShort(0); // Current configurable ignition frequency parameters
            }
            else
            {
                cmd.WriteShort(1); // In Use configurable ignition frequency parameters
            }

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // The offsets follow from the field widths: 0 (2 bytes), 2 (2 bytes), 4 (4 bytes), 8
            // (4 bytes), so the last field ends at byte 11.
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            return retVal;
        }

        // No selector word is written, so the device returns a single delay mode, read from the
        // first two reply bytes.
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_CONFIGURABLE_IGNITION_DELAY_MODE;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // frequency is zeroed before the request, so a caller sees 0 rather than an unassigned
        // value when the status is nonzero.
        public virtual int GetPulsingModulationFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_PULSE_MODULATION;
            // The MODULATION_FREQ selector picks the frequency field of GET_PULSE_MODULATION; the
            // same subcommand with DUTY gives the duty cycle.
            cmd.WriteUShort((ushort)InfoCommandSet.GetPulseModulation.MODULATION_FREQ);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            // The frequency is a 4-byte value, while the duty cycle read by the next method is 2
            // bytes.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Same GET_PULSE_MODULATION request as the frequency read with the DUTY selector. The
        // first two reply bytes become dutyCycle, which stays 0 on failure.
        public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_PULSE_MODULATION;
            cmd.WriteUShort((ushort)InfoCommandSet.GetPulseModulation.DUTY);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // The MASK_TIME selector is written as a word after GET_MASK_TIME. The first two reply
        // bytes are the setpoint-change mask time, and time keeps its old value on failure.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_MASK_TIME;
            cmd.WriteUShort((ushort)InfoCommandSet.MaskTimeSubCommand.MASK_TIME);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Forwards to the customer capture-mode read, so both interfaces send the same request and
        // get the same value.
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        // Sends LOGGING with the CAPTURE_MODE_CUSTOMER selector and reads a 4-byte mode from the
        // start of the reply.
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.LOGGING;

            cmd.WriteUShort((ushort)InfoCommandSet.DataLogging.CAPTURE_MODE_CUSTOMER);

            int retVal = this.Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Same LOGGING request as the capture-mode read, with the TIME_BASE_CUSTOMER selector,
        // giving a 4-byte time base.
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.LOGGING;

            cmd.WriteUShort((ushort)InfoCommandSet.DataLogging.TIME_BASE_CUSTOMER);

            int retVal = this.Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // The STATUS selector returns one flag byte, and each output is one bit of it. For
        // example, 0x0B (binary 1011) gives enabled, armed and dataAvailable true and triggered
        // false. Bits above 0x08 are ignored.
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.LOGGING;

            cmd.WriteUShort((ushort)InfoCommandSet.DataLogging.STATUS);

            int retVal = this.Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Only the first reply byte is read, so any further bytes in the reply have no effect
            // on the flags.
            byte retVals = cmd.ReceivedData[0];
            enabled = (retVals & 0x01) == 0x01;
            armed = (retVals & 0x02) == 0x02;
            triggered = (retVals & 0x04) == 0x04;
            dataAvailable = (retVals & 0x08) == 0x08;

            return retVal;
        }

        // Reads the whole customer data log page by page into one byte list, then splits that list
        // into DataLogEntry objects at 0xFF separators. The list is cleared first, so a failed
        // page returns the error with logEntries left empty. On success the result is always 0.
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            List<byte> logData = new List<byte>();

            // Both start at 0; totalPages is overwritten by every reply, so the value from the
            // last page read decides when the loop ends.
            ushort page = 0;
            ushort totalPages = 0;

            // Read all the data in
            logEntries.Clear();

            // The loop runs once before totalPages is known and stops after page exceeds it. Pages
            // 0 through totalPages inclusive are fetched, so a reported totalPages of 2 means
            // three requests (pages 0, 1, 2).
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
                cmd.SubCommand = (byte)AEGetCommandSet.LOGGING_CONTENTS;
                // The CAPTURE_MODE_CUSTOMER selector is sent ahead of the page number on every
                // page request.
                cmd.WriteUShort((ushort)InfoCommandSet.DataLogging.CAPTURE_MODE_CUSTOMER);
                cmd.WriteUShort(page);
                int retVal = this.Comm.Execute(cmd, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                // Read total number of pages
                totalPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Get data entries (variable data length) - separate with byte = 0xFF
                for (int entry = 6; entry < cmd.ReceivedDataLength; entry++)
                {
                    // Reply bytes 0 to 5 are a header (bytes 2 and 3 hold the page count) and are
                    // skipped; only bytes from offset 6 up to ReceivedDataLength are log content.
                    logData.Add(cmd.ReceivedData[entry]);
                }
                page++;
            } while (page <= totalPages);

            // Process data into entries

            int startIndex = 0;
            // Each entry runs from startIndex up to, but not including, the next 0xFF found after
            // it. The search starts at startIndex + 1 so the separator an entry begins with is not
            // found again. Every entry after the first therefore starts with its 0xFF.
            int index = 0;
            logEntries.Clear();

            // logData is never shortened in the loop, so this condition only guards the empty
            // case: with no bytes read, no entries are produced. Otherwise the loop ends only at
            // the break.
            while (logData.Count > 0)
            {
                // Trace for bytes [A, B, FF, C, FF, D]. The first search from 1 finds 2, giving
                // entry (0, 2) = [A, B]. The next search from 3 finds 4, giving (2, 2) = [FF, C].
                // The last search from 5 finds nothing, giving the final entry (4, 2) = [FF, D].
                index = logData.IndexOf((Byte)0xFF, startIndex + 1);

                // A match is always at least 1 because the search starts past startIndex, so index
                // > 0 means "found" and -1 means no further separator.
                if (index > 0)
                {
                    logEntries.Add(new DataLogEntry(logData, startIndex, (index - startIndex)));
                }
                else
                {
                    // The bytes after the last separator become the final entry.
                    logEntries.Add(new DataLogEntry(logData, startIndex, (logData.Count - startIndex)));
                    break;
                }

                // startIndex moves to the separator itself, not past it, which is why later
                // entries include their leading 0xFF.
                startIndex = index;
            }

            // Success is reported as a literal 0 because the per-page status is not kept outside
            // the loop.
            return 0;
        }

        // Pages through FAULT_LOGGING_CONTENTS exactly as the data-log reader does, with the same
        // 6-byte header skip and the same inclusive page count. It then cuts the collected bytes
        // into fixed 14-byte FaultLogEntry records instead of splitting on separators.
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            List<byte> logData = new List<byte>();

            ushort page = 0;
            ushort totalPages = 0;

            // Read all the data in
            logEntries.Clear();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
                cmd.SubCommand = (byte)AEGetCommandSet.FAULT_LOGGING_CONTENTS;
                cmd.WriteUShort((ushort)InfoCommandSet.DataLogging.CAPTURE_MODE_CUSTOMER);
                cmd.WriteUShort(page);
                int retVal = this.Comm.Execute(cmd, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                // Read total number of pages
                totalPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Get date entries (variable data length) - separate with byte = 0xFF
                for (int entry = 6; entry < cmd.ReceivedDataLength; entry++)
                {
                    logData.Add(cmd.ReceivedData[entry]);
                }

                page++;
            } while (page <= totalPages);


            // Records are read at offsets 0, 14, 28 and so on. The 0xFF separators mentioned above
            // are not used for splitting here.
            int index = 0;
            logEntries.Clear();

            while (true)
            {
                // The loop stops when fewer than 14 bytes remain. With 30 bytes, records at 0 and
                // 14 are read, and at 28 the test 28 > 16 stops the loop, dropping the last 2
                // bytes. With under 14 bytes the bound is negative and nothing is read.
                if (index > logData.Count - 14)
                {
                    break;
                }
                // An exception from the FaultLogEntry constructor is caught and that record is
                // skipped without being added.
                try
                {
                    FaultLogEntry entry = new FaultLogEntry(logData, index);
                    logEntries.Add(entry);
                }
                catch { }

                // The offset advances by 14 whether or not the record was added, so later records
                // stay aligned to the 14-byte grid.
                index = index + 14;
            }

            return 0;
        }

        // GET_REF_RAMP_TIME takes no selector; the first two reply bytes are the pulsing ramp
        // time, and time is unchanged on failure.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_REF_RAMP_TIME;

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0 (basic) and selector 1 (burst, in the next method) pick which expected PSync
        // input frequency PSYNC_EXPECTED returns; both read a 4-byte value.
        public virtual int GetExpectedPsyncInFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PSYNC_EXPECTED;
            cmd.WriteUShort(0); // Basic Pulsing Burst section
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetExpectedPsyncInBurstFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PSYNC_EXPECTED;
            cmd.WriteUShort(1); // PSyncBurst Pulsing Burst section
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Uses PSYNC_EXPECTED_DUTY with the same 0/1 section selector as the frequency reads; 0
        // here selects the basic section and yields a 2-byte duty cycle.
        public virtual int GetExpectedPsyncInDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PSYNC_EXPECTED_DUTY;
            cmd.WriteUShort(0);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Burst counterpart of the duty-cycle read: selector 1 with PSYNC_EXPECTED_DUTY. dutyCycle
        // stays 0 when the status is nonzero.
        public virtual int GetExpectedPsyncInBurstDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PSYNC_EXPECTED_DUTY;
            cmd.WriteUShort(1);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // RFC_50OHM returns two 4-byte floats: magnitude at offset 0 and angle at offset 4. Both
        // outputs are zeroed first so a failed read yields (0, 0).
        public virtual int GetReflectionCoefficient(out float gammaMagnitude, out float gammaAngle)
        {
            gammaMagnitude = 0;
            gammaAngle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.RFC_50OHM;

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            gammaMagnitude = BitConverter.ToSingle(cmd.ReceivedData, 0);
            gammaAngle = BitConverter.ToSingle(cmd.ReceivedData, 4);
            return retVal;
        }

        // state is written unchecked as the selector word, so any range checking is left to the
        // device; the reply's first two bytes become percent.
        public virtual int GetSetpointTolerance(ushort state, ref ushort percent)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_SETPOINT_TOLERANCE;
            cmd.WriteUShort(state);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }
            percent = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // State 0 selects CURRENT and any other value selects IN_USE, so this takes a 0/1 style
        // code rather than the enum used by the ramp-time and mask-time reads.
        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_FAST_IGNITION_MODE;

            if (state == 0)
            {
                cmd.WriteUShort((ushort)InfoCommandSet.FastIgnitionState.CURRENT); // Current configurable ignition frequency parameters
            }
            else
            {
                cmd.WriteUShort((ushort)InfoCommandSet.FastIgnitionState.IN_USE); // In Use configurable ignition frequency parameters
            }

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // The enable flag is returned as the raw 2-byte value rather than a bool, so callers
        // decide how to interpret values other than 0 and 1.
        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_CONTSWEEP_ENABLE;

            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // mode is passed through unchecked as the selector; the first two reply bytes are the
        // override threshold for that mode.
        public virtual int GetStateControlMethodOverrideThreshold(ushort mode, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_STATE_CONTROL_OVERRIDE_THRESH;
            cmd.WriteUShort(mode);

            int retVal = this.Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // GET_STATESYNC_FUNCTION takes no selector; the raw 2-byte flag is returned and stays 0 on
        // failure.
        public virtual int GetSetpointStateSyncing(out ushort enabled)
        {
            enabled = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_STATESYNC_FUNCTION;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Same pattern as the state-sync read, with the GET_STATESYNC_DRIVE_START subcommand.
        public virtual int GetAdjustedDriveStart(out ushort enabled)
        {
            enabled = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_STATESYNC_DRIVE_START;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Same pattern again, with GET_STATESYNC_HOLD_FREQ; enabled is the raw 2-byte value.
        public virtual int GetHoldFrequencyState1(out ushort enabled)
        {
            enabled = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_STATESYNC_HOLD_FREQ;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Unlike the other ref getters, time is reset to 0 before the request, so a failed read
        // leaves 0 rather than the caller's previous value.
        public virtual int GetPulseSynchronizedAveragingMaxTime(ref ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PULSE_SYNC_ACQ_MAX_TIME;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Returns the PULSE_SYNC_ACQ_STATS reply as raw bytes. A caller's buffer is reused when it
        // is large enough, and replaced with one of exactly the reply length otherwise. With a
        // larger buffer, only the first ReceivedDataLength bytes are overwritten and the rest keep
        // their old contents.
        public virtual int GetPulseSynchronizedStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.PULSE_SYNC_ACQ_STATS;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return retVal;
        }

        // GET_SPLIT_CW takes no selector; enabled is the raw 2-byte reply value and stays 0 on
        // failure.
        public virtual int GetSplitCWEnabled(out ushort enabled)
        {
            enabled = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_SPLIT_CW;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads GET_TRIVE_TRACK_REF with no selector and returns its first two bytes as enabled.
        public virtual int GetDriveTrackReferenceMode(out ushort enabled)
        {
            enabled = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.GET_TRIVE_TRACK_REF;
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // The array is replaced with a new 16-byte one before the request when its length is not
        // 16. A caller can therefore get back a fresh zeroed array even when the status is
        // nonzero.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (byte)AEGetCommandSet.CHECK_SUM;
            // Selector 0 is sent with CHECK_SUM.
            cmd.WriteUShort(0);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // Exactly the received length is copied, so a reply shorter than 16 bytes leaves the
            // remaining bytes of the array as they were.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return retVal;
        }

        // The AUTODATA_ENABLE selector of SYNC_TECH returns one byte; Convert.ToBoolean makes any
        // nonzero value true, so 0x01 and 0xFF both read as enabled.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (ushort)AEGetCommandSet.SYNC_TECH;
            cmd.WriteUShort((ushort)InfoCommandSet.SyncTechSubCommands.AUTODATA_ENABLE);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
            return retVal;
        }

        // Same SYNC_TECH request with the AUTODATA_ADDRESS selector; the address is the first two
        // reply bytes and stays 0 on failure.
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (ushort)AEGetCommandSet.SYNC_TECH;
            cmd.WriteUShort((ushort)InfoCommandSet.SyncTechSubCommands.AUTODATA_ADDRESS);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;

        }

        // CABLE_TERMINATION is read like the AutoData enable flag: the first reply byte, with any
        // nonzero value meaning on.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.GET_PARAMETERS);
            cmd.SubCommand = (ushort)AEGetCommandSet.SYNC_TECH;
            cmd.WriteUShort((ushort)InfoCommandSet.SyncTechSubCommands.CABLE_TERMINATION);
            int retVal = this.Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            on = Convert.ToBoolean(cmd.ReceivedData[0]);
            return retVal;
        }

        #endregion
    }
}
