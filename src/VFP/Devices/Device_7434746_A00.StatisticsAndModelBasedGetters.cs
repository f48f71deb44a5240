/*
 * Reads device settings and counters over the command bus, with one request and one reply per
 * call. Each method builds an AEBusCmdData for command 0xF8, sets a subcommand, and often writes a
 * selector that picks one value within that subcommand. It then runs the exchange through
 * Comm.Execute. When the result equals ReturnCodes.NoError, fixed offsets of ReceivedData are
 * decoded with BitConverter into the caller's parameters; any other code is handed back as it is
 * and nothing is parsed. The methods hold no state of their own apart from the shared Comm object,
 * so no call order is needed between them, and a state argument, where present, only changes which
 * selector bytes are sent.
 */
using System;

using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    partial class Device_7434746_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IContinuousSweep,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Pulsing.IPulseBoost,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        Forms.Configuration.AutoStability.IAutoStability,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        Forms.Configuration.General.IStateControlMethodOverride,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        Forms.FastDAQ.IFastDAQThresholdTriggers,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IInternalLoggingWithStatus,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.DataLogging.IDataLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton
    {
        // Sends subcommand 0x46 with selector 2 and unpacks an eight-byte reply: a ushort at
        // offset 0, a ushort at offset 2, then single bytes at offsets 4, 5, 6 and 7. All six
        // outputs are out parameters and are set to zero before the exchange. A caller that gets a
        // code other than NoError therefore sees zeros, not whatever its variables held before.
        public virtual int GetPulsingMeasurementBurstErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            // Command 0xF8 is the same for every getter here. Two requests differ only in
            // SubCommand and in the selector bytes written after it, so a wrong selector silently
            // reads a different value rather than failing.
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x46;
            CmdData.WriteUShort(2);
            // ReceivedData is only read after this returns NoError. The early return on the next
            // line keeps the decoding below from touching the reply bytes of a failed exchange.
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            // BitConverter uses the host's byte order, which is little-endian on x86 and x64
            // hosts. For example, reply bytes 0x34 0x12 at offset 0 give freqError 0x1234. A reply
            // shorter than eight bytes makes BitConverter or the array indexing throw, instead of
            // producing a return code.
            freqError = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            freqWarning = CmdData.ReceivedData[4];
            dutyWarning = CmdData.ReceivedData[5];
            freqFault = CmdData.ReceivedData[6];
            dutyFault = CmdData.ReceivedData[7];
            return RetValue;
        }
        // Subcommand 0x47 is sent with no selector. Because count is a ref parameter written only
        // on success, an error code leaves the caller's earlier value in place. A caller that
        // needs a defined value after a failure must set it beforehand.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x47;
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x48 is sent with no selector. Unlike the ref-style getters in this class,
        // lowScale is zeroed first, so a failed read yields 0.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x48;
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            lowScale = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x49 serves this method and both mask-time getters below. Selector 0 returns
        // this mode value, while selectors 1 to 8 return the requested and actual times.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x49;
            CmdData.WriteUShort(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // The selector comes from state and mode. State 1 writes 1 when mode is 0 and 5 otherwise;
        // any other state writes 3 or 7 the same way. Only mode 0 is singled out, so mode 2 sends
        // the same selector as mode 1. Example: state 0 with mode 1 falls to default and writes 7.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x49;
            // Only state 1 has its own case. States 0, 2 and negative values all take the default
            // branch and send the same selector.
            switch (state)
            {
                case 1:
                    CmdData.WriteUShort((mode == 0) ? (ushort)1 : (ushort)5);
                    break;
                default:
                    CmdData.WriteUShort((mode == 0) ? (ushort)3 : (ushort)7);
                    break;
            }
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            // The reply is read as a ushort at offset 0. If the exchange fails, time keeps the
            // caller's value because it is a ref parameter.
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Mirrors the requested getter, with each selector one higher. State 1 writes 2 or 6, and
        // other states write 4 or 8. The requested and actual values for one state and mode
        // therefore sit on neighbouring selectors; for example, state 1 with mode 0 uses 1 for
        // requested and 2 for actual. Both switches must change together to keep that pairing.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x49;
            switch (state)
            {
                case 1: CmdData.WriteUShort((mode == 0) ? (ushort)2 : (ushort)6); break;
                default: CmdData.WriteUShort((mode == 0) ? (ushort)4 : (ushort)8); break;
            }
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x4A with selector 1 returns the rate as a ushort at offset 0. A failed
        // exchange leaves rate unchanged.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4A;
            CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            rate = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Subcommand 0x4B with selector 1. GetStatisticsPulsingSampleCount sends the same
        // subcommand with selector 2, so the two requests differ only in that value.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4B;
            CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Selector 2 of subcommand 0x4B. The reply is a two-byte ushort at offset 0, decoded the
        // same way as the non-pulsing count.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4B;
            CmdData.WriteUShort(2);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            count = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Subcommand 0x4C carries a ushort selector: 1 start delay, 2 maximum tuning count, 3 step
        // time, 4 step minimum, 5 step maximum, and 6 and 7 for the state-0 forms of start delay
        // and step time. Every reply is a four-byte uint at offset 0. This overload always writes
        // 1, the same request the state overload sends for any nonzero state.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // State 0 writes selector 6, and every other state, including negative ones, writes 1. A
        // call with state 1 therefore sends exactly what the overload without a state sends.
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            if (state == 0) CmdData.WriteUShort(6);
            else CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Selector 2 of subcommand 0x4C. The reply must hold at least four bytes for the uint read
        // at offset 0, or BitConverter throws.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(2);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            count = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Always writes selector 3, matching the state overload for any nonzero state.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(3);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // State 0 writes selector 7 and any other state writes 3. This follows the same
        // 0-versus-nonzero split as the start-delay overload, with 7 in place of 6.
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            if (state == 0) CmdData.WriteUShort(7);
            else CmdData.WriteUShort(3);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Selector 4. The minimum is read alone, and nothing here compares it with the maximum
        // from selector 5.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(4);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            minimum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Selector 5 returns the maximum as a four-byte uint. Any range check between minimum and
        // maximum is left to the caller.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4C;
            CmdData.WriteUShort(5);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            maximum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Passes mode unchanged as the selector of subcommand 0x4D, so any ushort value reaches
        // the device without a range check. The reply is three ushorts at offsets 0, 2 and 4,
        // which needs six bytes. The outputs are zeroed first, and parsing sits inside the success
        // branch rather than after an early return, which has the same effect.
        public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4D;
            CmdData.WriteUShort(mode);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue == (int)ReturnCodes.NoError)
            {
                minimum = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                maximum = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                inflection = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
            }
            return RetValue;
        }
        // Uses a three-way mapping rather than the 0-versus-nonzero split of the other getters.
        // State 1 writes 1, state 0 writes 2, and every other state writes 0. For example, state
        // -1 or state 3 both send selector 0.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x4E;
            if (state == 1) CmdData.WriteUShort(1);
            else if (state == 0) CmdData.WriteUShort(2);
            else CmdData.WriteUShort(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            dir = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Subcommand 0x51 is sent with no selector. The mode is a ushort at offset 0, and a failed
        // exchange leaves the ref value unchanged.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x51;
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x53 with selector 1 returns two uints at offsets 0 and 4, so the reply needs
        // eight bytes. The ref parameters are assigned one after the other. If a reply of four to
        // seven bytes makes the second read throw, minimum has already been overwritten. The two
        // values are not compared with each other.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x53;
            CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            minimum = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(CmdData.ReceivedData, 4);
            return RetValue;
        }

        // Subcommand 0x56 is sent with no selector. The reply is decoded as a ushort at offset 0.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x56;
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x57 with selector 0 returns the time, and GetPulseBoostVoltage uses selector
        // 1 of the same subcommand. Both zero their out value first, so a failure yields 0.
        public virtual int GetPulseBoostTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x57;
            CmdData.WriteUShort(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Selector 1 of subcommand 0x57. The reply is one ushort at offset 0, read only on
        // NoError.
        public virtual int GetPulseBoostVoltage(out ushort voltage)
        {
            voltage = 0;
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x57;
            CmdData.WriteUShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            voltage = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x59 takes two single bytes instead of one ushort. The first picks the
        // parameter: 0 here, and 1 to 6 and 10 to 12 in the getters below. The second byte is 2
        // when state is 0 and 0 for any other state. Example: state 0 sends bytes 0 then 2, while
        // state 1 or state 5 sends 0 then 0.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            // The parameter index is written before the state byte. Every getter on this
            // subcommand keeps that order, so the index is always the first byte after the
            // subcommand.
            CmdData.WriteByte(0);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            // Decoded as an unsigned four-byte value at offset 0. A failed exchange leaves mode
            // unchanged.
            mode = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 1, with the same state byte rule. The angle comes back as a uint, so it
        // cannot be negative here.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(1);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            angle = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 2. The reply is an unsigned four-byte coefficient at offset 0.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(2);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            coefficient = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 3. Unlike its neighbours, the reply is decoded with ToInt32, so the same
        // four bytes are read as signed. Bytes FF FF FF FF give -1 here, where the uint getters
        // would give 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(3);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            angle = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 4. The initial threshold is read as a uint; the steady-state threshold
        // uses index 5 of the same subcommand.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(4);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 5, decoded unsigned. It is sent with the same second byte as every other
        // 0x59 getter for the given state.
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(5);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 6 returns the timeout as a four-byte uint at offset 0.
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(6);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            timeout = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 10 of subcommand 0x59. The state byte is 2 for state 0 and 0 otherwise,
        // as in the other model-based getters.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(10);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            point = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 11, decoded signed with ToInt32. The real part comes from its own
        // exchange, separate from the imaginary part.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(11);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            reference = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Parameter index 12, also signed. A caller needs this call and GetGammaReferenceReal to
        // both return NoError before using the pair, because each exchange can fail on its own.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x59;
            CmdData.WriteByte(12);
            if (state == 0) CmdData.WriteByte(2);
            else CmdData.WriteByte(0);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            reference = BitConverter.ToInt32(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x5D takes its selector through WriteShort rather than WriteUShort. This
        // overload always writes 1, the same value the state overload sends for any nonzero state.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x5D;
            CmdData.WriteShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // State 0 writes 0 and any other state writes 1. The reply is decoded as a ushort at
        // offset 0 in both cases.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x5D;
            if (state == 0) CmdData.WriteShort(0);
            else CmdData.WriteShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }

        // Subcommand 0x5E holds four mask times. The requested value uses 0 for state 0 and 2
        // otherwise, and the actual getter below uses 1 and 3. Each state's requested and actual
        // values therefore sit on neighbouring selectors.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x5E;
            if (state == 0) CmdData.WriteShort(0);
            else CmdData.WriteShort(2);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            maskTime = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // State 0 writes 1 and other states write 3, one above the matching requested selector.
        // Both replies are a ushort at offset 0.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x5E;
            if (state == 0) CmdData.WriteShort(1);
            else CmdData.WriteShort(3);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            maskTime = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return RetValue;
        }
        // Subcommand 0x6F writes selector 0 for state 0 and 1 for any other state. The reply holds
        // a ushort stepDirection at offset 0, a ushort detectionThreshold at offset 2, and a uint
        // stepSize at offset 4. The ref parameters are filled in order, so a throw on a short
        // reply leaves the earlier ones already changed for the caller.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AECommLibrary.AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x6F;
            if (state == 0) CmdData.WriteShort(0);
            else CmdData.WriteShort(1);
            int RetValue = Comm.Execute(CmdData, true);
            if (RetValue != (int)ReturnCodes.NoError) return RetValue;
            stepDirection = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(CmdData.ReceivedData, 4);
            // Reads four bytes at offset 8 into a uint field, like stepSize, which reads
            // four bytes at offset 4. A reply needs at least 12 bytes for the shown offsets.
            startFrequency = BitConverter.ToUInt32(CmdData.ReceivedData, 8);
            // Only NoError can reach this line, because every failure returned earlier with its
            // own code.
            return RetValue;
        }
    }
}
