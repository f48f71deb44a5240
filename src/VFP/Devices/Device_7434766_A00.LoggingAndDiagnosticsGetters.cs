/*
 * Reads logging, calibration, diagnostic and status values from the device. Each method builds one
 * AEBusCmdData request addressed to ADDRESS, sets a sub-command and writes selector or placeholder
 * words, sends it with Comm.Execute, and decodes the reply bytes into its ref outputs. Every
 * method returns a nonzero Comm.Execute code at once, before any scalar output is written. Several
 * getters share one sub-command and differ only in the selector values written before the request,
 * so the order and width of those writes are part of the request layout. The two log-upload
 * methods page through the device themselves, pool the payloads and split them at 0xFF markers
 * into DataLogEntry records. The sweep log getter returns one page at a time along with the last
 * page number.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;
using VFP.Tools;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.General;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.Measurement;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 :
        AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        VFP.Forms.Configuration.General.IStateControlMethodOverride,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Reads one 16-bit value from device memory for the given state, address and offset. The
        // request is written as state (2 bytes), a zero 4-byte word, the 32-bit address, the
        // offset and a trailing zero word, in that order. The order and widths must match what the
        // device parses, so reordering these writes would misplace every later field.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            // A fresh AEBusCmdData is built on every call, so no request bytes carry over from an
            // earlier call.
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_MEMORY_ADDRESS_VALUE;
            cmd.WriteUShort(state);
            // This zero 4-byte word sits between state and address; dropping it would shift the
            // address into the wrong field.
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);  //placeholder
            int retVal = Comm.Execute(cmd, true);

            // On failure the error code is returned at once and value keeps whatever the caller
            // passed in, so callers must check the return before using it.
            if (retVal != 0)
            {
                return retVal;
            }

            // BitConverter decodes in host byte order; every multi-byte decode in this file
            // depends on that.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the three AC line phase voltages with one request. The reply holds three
        // consecutive 16-bit words at offsets 0, 2 and 4, mapped in that order to phase1, phase2
        // and phase3. On failure none of the three outputs is written.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_ACLINE_PHASE_VOLTAGES;
            cmd.WriteUShort(0);  //placeholder
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return retVal;
        }

        // Reads the user card setpoint input gain and offset for the given source. Both come back
        // as signed 16-bit words, gain at byte 0 and offset at byte 2, so a reply of FF FF 0A 00
        // gives gain -1 and offset 10 on a little-endian host. The user-card getters below use the
        // same request and reply layout and differ only in sub-command.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_USERCARD_GAIN_OFFSET;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Same source word and signed gain/offset reply as the setpoint input getter, for the
        // forward power channel chosen by this sub-command.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_USERCARD_FORWARD_POWER_GAIN_OFFSET;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Same layout again, for the reflected power channel chosen by this sub-command.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_USERCARD_REFLECTED_POWER_GAIN_OFFSET;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Same layout again, for the delivered power channel chosen by this sub-command.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_USERCARD_DELIVERED_POWER_GAIN_OFFSET;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Same layout again. The DC bias input uses its own sub-command but the same source word
        // and signed gain/offset pair.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_USERCARD_DCBIAS_GAIN_OFFSET;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Reads whether internal logging is enabled. All the logging-mode getters share
        // GET_SET_LOGGING_MODE_CFG and are told apart only by their two selector bytes. The first
        // byte picks the log (0 or 1) and the second picks the parameter (0, 3, 4 or 5 here).
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(0);  //Selects Internal Logging
            cmd.WriteByte(0);  //Selects Enabled parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // ToBoolean treats any nonzero first byte as true, so only a zero byte reads as
            // disabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return retVal;
        }

        // Mirror of the internal-logging enabled getter with the first selector byte set to 1; the
        // reply is decoded the same way.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(1);  //Selects Communicatuion Logging
            cmd.WriteByte(0);  //Selects Enabled parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads the internal log memory mode as a 4-byte unsigned value from the start of the
        // reply. The meaning of each mode value is left to the caller.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(0);  //Selects Internal Logging
            cmd.WriteByte(3);  //Selects Memory mode parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Communication-log counterpart of the memory mode getter, differing only in the first
        // selector byte.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(1);  //Selects Communicatuion Logging
            cmd.WriteByte(3);  //Selects Memory mode parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads the internal log memory buffer mode. Like the memory mode, it is returned raw as a
        // 32-bit word.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(0);  //Selects Internal Logging
            cmd.WriteByte(4);  //Selects memory buffer mode parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Communication-log counterpart of the buffer mode getter; only the first selector byte
        // changes.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(1);  //Selects Communicatuion Logging
            cmd.WriteByte(4);  //Selects memory buffer mode parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads the 32-bit process status mask used as the internal logging trigger. Its bits are
        // returned as received, without interpretation.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_MODE_CFG;
            cmd.WriteByte(0);  //Selects Internal Logging
            cmd.WriteByte(5);  //Selects process status trigger mask
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads the list of configured internal logging events. The reply starts with a 16-bit
        // count followed by one byte per event, so bytes 03 00 05 07 09 produce the list 5, 7, 9.
        // The caller's list is cleared only after a successful exchange, so on failure it keeps
        // its old contents. It is filled in place and must be non-null.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_EVENT_CFG;
            cmd.WriteUShort(0);  //Selets read event list
            cmd.WriteUShort(0);  //Dummy parameter
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            eventList.Clear();

            ushort numEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Running from index 2 to count + 2 copies exactly numEvents bytes after the count
            // word; a count of zero leaves the list empty.
            for (int i = 2; i < numEvents + 2; i++)
            {
                eventList.Add(cmd.ReceivedData[i]);
            }

            return retVal;
        }

        // Reads the configuration of one logging event. The selector word 1 picks event
        // configuration instead of the event list, and the second word names the event. The reply
        // holds fixed fields in bytes 1 to 7, followed by a variable run of commands. Each command
        // is a command byte, an option-byte count and that many option bytes.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber,
                                                                ref bool enabled,
                                                                ref byte polarity,
                                                                ref byte timeBase,
                                                                ref byte preTriggerEvents,
                                                                ref byte postTriggerEvents,
                                                                ref byte rfLoggingMode,
                                                                ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_EVENT_CFG;
            cmd.WriteUShort(1);  //Selets read event configuration
            cmd.WriteUShort(eventNumber);  //Event number to read
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Byte 0 of the reply is skipped; the enabled flag is byte 1, and any nonzero value
            // there reads as true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            // The command count is a single byte, so one event can describe at most 255 commands.
            byte numCmds = cmd.ReceivedData[7];
            commands.Clear();
            // cmdBytesIndex walks the variable-length command records and must advance by 2 plus
            // each option count. For example, with numCmds 2 and bytes 10 01 AA 20 00 from index
            // 8, the result is (0x10, [0xAA]) then (0x20, []).
            int cmdBytesIndex = 8;
            for (int i = 0; i < numCmds; i++)
            {
                byte command = cmd.ReceivedData[cmdBytesIndex];
                cmdBytesIndex++;
                byte numOptBytes = cmd.ReceivedData[cmdBytesIndex];
                cmdBytesIndex++;
                // A zero option count still yields an empty array rather than null, so every tuple
                // carries a usable byte array.
                byte[] optBytes = new byte[numOptBytes];
                // Skipping the copy for a zero count leaves the index on the next command byte.
                if (numOptBytes > 0)
                {
                    Array.Copy(cmd.ReceivedData, cmdBytesIndex, optBytes, 0, numOptBytes);
                    cmdBytesIndex += numOptBytes;
                }

                commands.Add(new Tuple<byte, byte[]>(command, optBytes));
            }

            return retVal;
        }

        // Reads whether the selected communication interface is enabled. The three interface
        // getters share GET_SET_LOGGING_COMM_IF_CONFIG and differ only in the selector word: 1, 2
        // or 4.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_COMM_IF_CONFIG;
            cmd.WriteUShort(1);  //Selects coldfire host port
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Unlike the ToBoolean decodes above, only a reply word of exactly 1 counts as
            // enabled; 0, 2 or any other value reads as disabled.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return retVal;
        }

        // Same request and decode as the host port getter, with selector 2.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_COMM_IF_CONFIG;
            cmd.WriteUShort(2);  //Selects coldfire flash port
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return retVal;
        }

        // Same request and decode again, with selector 4.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_LOGGING_COMM_IF_CONFIG;
            cmd.WriteUShort(4);  //Selects Ethernet port
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return retVal;
        }

        // Uploads the whole internal data log and splits it into entries. It requests page 0 and
        // reads the total from reply bytes 2-3. It appends every reply byte from index 6 onward to
        // one buffer, then repeats with the next page number until the counter passes that total.
        // The pooled bytes are then cut into records at 0xFF marker bytes.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort entry = 0;
            ushort totalEntries = 0;
            // The list is cleared before any exchange, so a failure partway through returns with
            // an empty list rather than the caller's old entries.
            logEntries.Clear();

            List<byte> fullMessage = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
                cmd.SubCommand = (byte)ADDR_SUB.GET_INTERNAL_DATA_LOGGING_INFORMATION;
                cmd.WriteUShort((ushort)MESSAGE_SUB.LOG_DATA_UPLOAD);
                cmd.WriteUShort(entry);
                int retVal = Comm.Execute(cmd, true);

                // Any failed page aborts the whole upload and returns that code, and the bytes
                // buffered from earlier pages are dropped.
                if (retVal != 0)
                {
                    return retVal;
                }

                // The total is re-read from each reply, and the condition entry <= totalEntries
                // treats it as the last page index. A total of 2 requests pages 0, 1 and 2, and a
                // total of 0 still sends exactly one request.
                totalEntries = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // The first six reply bytes are a header and are not copied; ReceivedDataLength
                // bounds the copy to the bytes actually received.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    fullMessage.Add(cmd.ReceivedData[i]);
                }

                entry++;

            } while (entry <= totalEntries);

            int start = 0;

            int next = 0;

            logEntries.Clear();

            // An empty buffer returns success with an empty list instead of adding one zero-length
            // entry.
            if (fullMessage.Count == 0)
            {
                // No Data Present
                return (0);
            }

            // Splitting example: the buffer FF 01 02 FF 03 gives an entry at 0 with length 3 (FF
            // 01 02). The search from index 4 then finds no marker, so the last entry starts at 3
            // with length 2 (FF 03). The first entry always starts at 0, whether or not byte 0 is
            // a marker.
            while (true)
            {
                // Searching from start + 1 keeps the marker at start inside the current entry and
                // ensures the loop advances. IndexOf returns -1 when no marker remains, and any
                // found index is at least 1, so next > 0 means one was found.
                next = fullMessage.IndexOf(0xFF, start + 1);

                if (next > 0)
                {
                    logEntries.Add(new DataLogEntry(fullMessage, start, next - start));
                }
                else
                {
                    // The tail from the last marker to the end of the buffer becomes the final
                    // entry and ends the loop.
                    logEntries.Add(new DataLogEntry(fullMessage, start, fullMessage.Count - start));
                    break;
                }


                // The next entry begins at the marker just found, so every entry after the first
                // carries its leading 0xFF.
                start = next;

            }

            // Success returns a literal 0; any nonzero Comm.Execute result would already have
            // returned inside the paging loop.
            return (0);
        }

        // Uploads the communication log with the same paging, header skip and 0xFF splitting as
        // the internal data log upload. Only the message sub-code in the first request word
        // differs, so a change to either parser has to be made in both.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort entry = 0;
            ushort totalEntries = 0;
            logEntries.Clear();

            List<byte> fullMessage = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
                cmd.SubCommand = (byte)ADDR_SUB.GET_INTERNAL_DATA_LOGGING_INFORMATION;
                cmd.WriteUShort((ushort)MESSAGE_SUB.COMMUNICATION_LOG_UPLOAD);
                cmd.WriteUShort(entry);
                int retVal = Comm.Execute(cmd, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                // As in the internal log upload, the total from bytes 2-3 is the last page index
                // and is re-read on every reply.
                totalEntries = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    fullMessage.Add(cmd.ReceivedData[i]);
                }

                entry++;

            } while (entry <= totalEntries);

            int start = 0;

            int next = 0;

            logEntries.Clear();

            if (fullMessage.Count == 0)
            {
                // No Data Present
                return (0);
            }

            while (true)
            {
                // Same marker search as the internal log: entries run from one 0xFF to the next,
                // and the first starts at index 0.
                next = fullMessage.IndexOf(0xFF, start + 1);

                if (next > 0)
                {
                    logEntries.Add(new DataLogEntry(fullMessage, start, next - start));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(fullMessage, start, fullMessage.Count - start));
                    break;
                }


                start = next;

            }

            return (0);

        }

        // Reads the RF drive status register as one raw 16-bit word; interpreting its bits is left
        // to the caller.
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_RFDRIVE_STATUS_REGISTER;
            cmd.WriteUShort(0); // placeholder
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            RfDriveStatus = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads one page of the sweep log. The reply carries the last page number at bytes 2-3,
        // the payload byte count at bytes 4-5, and 8-byte records from byte 6. Callers page
        // through the log by calling again with page values up to lastPage.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SWEEP_LOG_CONTENTS;
            cmd.WriteUShort(page);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort numBytesInMessage = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // Adding the 6 header bytes turns the payload count into an end index within the
            // reply. A count of 16 gives 22, so records at 6 and 14 are decoded and two entries
            // result; a count of zero leaves the list empty.
            numBytesInMessage += 6;
            int responseByteIndex = 6;

            // The list is cleared only after a successful exchange, so a failed call keeps the
            // caller's previous page.
            entries.Clear();
            while (responseByteIndex < numBytesInMessage)
            {
                // Converts the 32-bit frequency word as word * DDSClockFrequency / 2^32, rounded
                // to nearest by adding 2^31 before the 32-bit shift. With a clock of 1, a word of
                // 0xC0000000 gives 0.75, which rounds to 1. The long cast makes the multiply
                // 64-bit rather than 32-bit.
                long frequency = (((long)BitConverter.ToUInt32(cmd.ReceivedData, responseByteIndex) * DDSClockFrequency) + 0x80000000L) >> 32;
                // The amplitude error is a signed 16-bit value divided by 2^15, giving a fraction
                // from -1 up to just under 1; 16384 gives 0.5 and -32768 gives -1.
                float meanAmplitudeError = (float)(BitConverter.ToInt16(cmd.ReceivedData, responseByteIndex + 4) / Math.Pow(2, 15));
                // Bytes 6-7 of each record hold the time since start, passed through unscaled.
                ushort timeSinceStart = BitConverter.ToUInt16(cmd.ReceivedData, responseByteIndex + 6);

                entries.Add(new SweepLogEntry(frequency, meanAmplitudeError, timeSinceStart));

                // Each record is exactly 8 bytes: 4 for frequency, 2 for amplitude error and 2 for
                // time.
                responseByteIndex = responseByteIndex + 8;
            }

            return retVal;
        }

        // Reads the CEX phase offset calibration for a source. Two trailing zero words pad the
        // request, and the result is the first 16-bit word of the reply.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_PHASE_OFFSET_CALIBRATION;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);  //Placeholder
            cmd.WriteUShort(0);  //Placeholder
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the frequency range for the RF bias DAC calibration ADC channels. The source word
        // is sent unchanged, and the reply gives the minimum at bytes 0-1 and the maximum at bytes
        // 2-3.
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_RFBIAS_DAC_CAL_ADC_CHANNELS_FREQ_RANGE;
            cmd.WriteUShort(source); // 0 for RF Generator and 1 for RF Drive Board... 2 to 3 for second RF Drive Board
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Second-DAC variant of the range getter. It shares the sub-command but remaps source
        // instead of passing it through: 0 becomes selector 2, and every other value, including 1
        // and anything larger, becomes 3. The reply is decoded exactly as in the first-DAC getter.
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_RFBIAS_DAC_CAL_ADC_CHANNELS_FREQ_RANGE;
            if (source == 0)
                cmd.WriteUShort(2);
            else
                cmd.WriteUShort(3);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // Reads a DC voltage offset for a source. The whole received length, not a fixed width, is
        // handed to ByteTools.ByteArrayToFixedPoint with format arguments 14 and 2, and the result
        // is narrowed to float.
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_DC_VOLTAGE_OFFSET_VALUE;
            cmd.WriteUShort(Source);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0,
                                                                cmd.ReceivedDataLength, 14, 2);
            return retVal;
        }

        // Current counterpart of the voltage offset getter, decoded with the same fixed-point
        // arguments, so a format change in one should be checked against the other.
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_DC_CURRENT_OFFSET_VALUE;
            cmd.WriteUShort(Source);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0,
                                                                 cmd.ReceivedDataLength, 14, 2);
            return retVal;
        }

        // Reads the non-volatile fault status as one raw 16-bit word, without decoding individual
        // faults.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_NONVOLATILE_FAULTS;
            cmd.WriteUShort(0);  //Dummy parameter

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the CEX output amplitude scale factor for a source as an unsigned 16-bit word.
        // Unlike the phase calibration getters, the request carries only the source word.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_CEXI_AMPLITUDE_SCALE_FACTOR;
            cmd.WriteUShort(source);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the CEX output phase calibration value. The request is the source followed by two
        // zero words, the same layout as the phase offset getter, and the value is the first reply
        // word.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_SET_CEXI_PHASE_CALIBRATION_VALUE;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0); // placeholder
            cmd.WriteUShort(0); // placeholder

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the actual measurement delay for a pulsing state as a 32-bit word. The int state
        // is cast to ushort, so values outside 0 to 65535 wrap; for example, -1 becomes 65535.
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.GET_ACTUAL_MEASUREMENT_DELAY_TIME;
            cmd.WriteUShort((ushort)state);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the DC voltage as a raw 16-bit word from the start of the reply, with no scaling
        // applied here.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData cmd = new AEBusCmdData(ADDRESS);
            cmd.SubCommand = (byte)ADDR_SUB.READ_DC_VOLTAGE;
            cmd.WriteUShort(0);  //Dummy parameter

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

    }
}
