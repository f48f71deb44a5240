/*
 * Reads parameters and status from the device one query at a time over the AE bus. Each method
 * builds an AEBusCmdData for GET_FUNCTION_PARAMETERS and sets SubCommand to pick the parameter
 * group. Most methods then append a selector naming the item within that group, and every method
 * hands the command to Comm.Execute. A nonzero result is passed straight back to the caller with
 * nothing decoded. A zero result means ReceivedData is read at fixed byte offsets with
 * BitConverter and stored in the caller's ref or out parameters. The methods share no fields apart
 * from Comm, and none depends on another having been called first.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7436016_A00 : AEDevice,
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
                              ISweepParametersMultiLevelPulsing,
                              IPulsingCapabilities,
                              IPulseWarningFaultStatus,
                              IMeasuredPulsingParametersOutputDelaysFormat2,
                              IMeasuredPulsingParameters,
                              IPulseWarningErrorThreshold,
                              IPowerEdgeRampingDualPulsingOffState,
                              IFrequencyEdgeRampingDualPulsing,
                              IPowerLimitsCorrectionCoeff,
                              IPowerLimits,
                              ISetPointRampingMultiLevelPulsing,
                              IRampingMemoryMode,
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
        // Queries the DO_CEX_SUBCMD group with no selector after the subcommand and takes the
        // first two reply bytes as an unsigned 16-bit value. Because the parameter is ref,
        // OutputPhaseOffset keeps whatever the caller passed in when Execute returns nonzero.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.DO_CEX_SUBCMD);

            // Execute sends the request and fills ReceivedData. Its return value is the status
            // that every getter here passes back unchanged, with 0 treated as success.
            int returnVal = Comm.Execute(cmd);
            // Returning here means ReceivedData is never read on the failure path, so the decoding
            // below runs only after a successful exchange.
            if (returnVal != 0) return returnVal;

            // BitConverter reads in host byte order: on a little-endian machine, reply bytes 0x34,
            // 0x12 become 0x1234, which is 4660.
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }

        // Follows the same pattern as the CEX getter, but the value is decoded as signed, so the
        // coefficient can be negative.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.USER_POWER_CORRECTION_COEFF);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // ToInt16 treats the top bit as the sign: reply bytes 0xFE, 0xFF give -2 on a
            // little-endian host rather than 65534.
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // This is the first of the auto stability getters. All of them send AUTO_STABILITY_SUBCMD
        // and differ only in the 16-bit selector written after it, and each decodes one unsigned
        // 16-bit value from offset 0.
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            // The enum member is cast to ushort so the selector goes into the request payload as
            // two bytes after the subcommand.
            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_MODE));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // Only reply bytes 0 and 1 are read; any further bytes in the reply are ignored.
            StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The selector sent is AUTO_STABILITY_ENABLE_DELAY, while the value handed back is called
        // StartDelay. The method name and the selector name do not match word for word.
        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_ENABLE_DELAY));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The enter threshold and the exit threshold below are fetched by separate round trips. A
        // caller reading both gets two independent samples rather than one combined reply.
        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_ENTER_THRESHOLD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_EXIT_THRESHOLD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The ramp rate is read as the raw 16-bit device value, with no scaling applied here.
        public virtual int GetAutoStabilityRampRate(ref ushort rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_RAMP_RATE));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The step size is likewise returned raw, as the unsigned 16-bit value at reply offset 0.
        public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_STEP_SIZE));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The two tuning threshold getters differ only in the selector, _THRESHOLD_1 here and
        // _THRESHOLD_2 in the next method. Each one costs its own Execute call.
        public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_TUNING_THRESHOLD_1));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }

        public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_TUNING_THRESHOLD_2));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }

        // The oscillation monitor value is returned as a whole 16-bit word; no bit fields are
        // split out of it here.
        public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.AUTO_STABILITY_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.AUTO_STABILITY_OSCILLATION_MONITOR));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Unlike the grouped getters, FIXED_FREQUENCY_MEMORY_MODE_SUBCMD is sent without a
        // selector, so the subcommand alone names the value.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FIXED_FREQUENCY_MEMORY_MODE_SUBCMD);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Both convergence-mode getters share VARIABLE_FREQUENCY_CONVERGENCE_SUBCMD. The selector
        // picks the direction: VARIABLE_TO_FIXED here and FIXED_TO_VARIABLE in the next method.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = (byte)FunctionParameterIdentifiers.VARIABLE_FREQUENCY_CONVERGENCE_SUBCMD;
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.VARIABLE_TO_FIXED_FREQUENCY_MODE);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = (byte)FunctionParameterIdentifiers.VARIABLE_FREQUENCY_CONVERGENCE_SUBCMD;
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.FIXED_TO_VARIABLE_FREQUENCY_MODE);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Uses out parameters, which are set to 0 before the request. A failed Execute therefore
        // hands back zeros rather than whatever the caller's variables held.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = (byte)FunctionParameterIdentifiers.READBACK_SUBCMD;

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // The reply is read without padding: one byte for the DAC selection at offset 0, then
            // a 32-bit time constant at offsets 1 to 4, five bytes in all.
            UserReadbackDAC = cmd.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
            return returnVal;
        }
        // Reads every dual pulsing control in one request through the DUAL_PULSING_CONSOLIDATED
        // selector and spreads the reply over fifteen ref parameters. The layout is an 8-byte
        // header followed by two 24-byte blocks: state one at offset 8 and state zero at offset
        // 32. Fields sit at the same relative positions inside each block.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
                                                   ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode,
                                                   ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
                                                   ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode,
                                                   ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)FunctionParameterIdentifiers.DUAL_PULSING_CONTROLS_SUBCMD;

            // A single selector returns the whole set, so the fields come from one reply instead
            // of one round trip each.
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.DUAL_PULSING_CONSOLIDATED);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // The header holds the enable flag at 0 and the duty cycle at 2, both 16-bit, then the
            // 32-bit pulsing frequency at 4.
            pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);

            stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            // Regulation mode sits at 16 and auto frequency tuning at 22. Bytes 18 to 21 between
            // them are not read, so tuning is at block offset 14, not 10.
            stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);

            // State zero repeats the state one layout shifted by 24: sync delay 8→32, setpoint
            // 12→36, regulation mode 16→40, auto tuning 22→46, fixed frequency 24→48 and tuning
            // start 28→52. Bytes 42 to 45 are not read.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);
            return returnVal;
        }

        // The Fast DAQ settings getters share FAST_DAQ_PARAMETERS_SUBCMD and differ only in the
        // 16-bit selector. The memory type is one unsigned 16-bit value from offset 0.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_PARAMETERS_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.FAST_DAQ_MEMORY_TYPE_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Sends the trigger source selector and reads only reply bytes 0 and 1.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_PARAMETERS_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.FAST_DAQ_TRIGGER_SOURCE_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Sends the same FAST_DAQ_TRIGGER_SOURCE_SUBCMD selector as GetFastDAQTriggerSource but
        // decodes four bytes: the source at 0 and a threshold at 2. The simpler getter reads only
        // the first of those two words from the same request.
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_PARAMETERS_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.FAST_DAQ_TRIGGER_SOURCE_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return returnVal;
        }
        // The trigger position comes back as an unsigned 16-bit value from offset 0.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_PARAMETERS_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.FAST_DAQ_TRIGGER_POSITION_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The sample rate is the one Fast DAQ setting here that is read as 32 bits, so four reply
        // bytes are consumed.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_PARAMETERS_SUBCMD);

            cmd.WriteUShort((ushort)(FunctionParameterSubCommands.FAST_DAQ_SAMPLE_RATE_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Status has its own subcommand, FAST_DAQ_STATUS_SUBCMD, and no selector is sent. Execute
        // is called with a second argument of false here and in GetFastDAQData, unlike the other
        // getters.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_STATUS_SUBCMD);

            int returnVal = Comm.Execute(cmd, false);
            if (returnVal != 0) return returnVal;

            // Only the first reply byte is read. The five flags occupy bits 0 to 4 of it, and bits
            // 5 to 7 are ignored.
            byte status = cmd.ReceivedData[0];
            // Each flag tests one bit. For example, a status byte of 0x0B (binary 01011) gives
            // acquireData, armed and dataAvailable true, and triggered and dataOverflow false.
            acquireData = (status & 0x0001) == 0x0001;
            armed = (status & 0x0002) == 0x0002;
            triggered = (status & 0x0004) == 0x0004;
            dataAvailable = (status & 0x0008) == 0x0008;
            dataOverflow = (status & 0x0010) == 0x0010;
            return returnVal;
        }
        // Reads one page of captured samples for a channel. The reply also reports the last page
        // number and a count, and data is replaced by a new array of exactly that size on success.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FAST_DAQ_DATA_SUBCMD);

            cmd.WriteUShort(channel);
            // The payload is the channel first and then the page number, each two bytes, in that
            // order.
            cmd.WriteUShort(pageNum);
            int returnVal = Comm.Execute(cmd, false);
            if (returnVal != 0) return returnVal;

            // Reply bytes 0 and 1 are not read. The last page number is at offset 2 and the count
            // at offset 4.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort numSamples = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // numSamples is used directly as a byte count. A count of 6 yields a six-byte array
            // filled from reply bytes 8 to 13, with bytes 6 and 7 left unread. A count of 0 gives
            // an empty array.
            data = new byte[numSamples];
            Array.Copy(cmd.ReceivedData, 8, data, 0, numSamples);
            return returnVal;
        }
        // The out parameters start at 0, so a failure yields zeros. The selector goes out as a
        // single byte via WriteByte, not two bytes as in the auto stability and Fast DAQ getters.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.POWER_EDGE_RAMPING_DUAL_PULSING_SUBCMD);
            cmd.WriteByte((byte)(FunctionParameterSubCommands.POWER_EDGE_RAMPING_DUAL_PULSING_TIME));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // The reply holds three consecutive 16-bit times: state one at 0, state zero at 2 and
            // the off state at 4.
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return returnVal;
        }
        // Requests every statistic at once with STATISTICS_DATA_ALL and copies the raw reply bytes
        // without decoding them. data must not be null, because its Length is read before anything
        // else touches it.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = (byte)FunctionParameterIdentifiers.STATISTICS_DATA_SUBCMD;
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.STATISTICS_DATA_ALL);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // The caller's array is reused when it is large enough and replaced by one of the
            // exact reply length only when it is too small. For example, a 64-byte buffer with a
            // 40-byte reply keeps the buffer and leaves bytes 40 to 63 unchanged.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            // The copy length is the reply length, so only the received bytes are copied even
            // when the caller's larger buffer was kept.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return returnVal;
        }
        // The fast ignition sweep time is named by the subcommand alone; no selector is written,
        // and a 16-bit value is read from offset 0.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.GET_FAST_IGNITION_SWEEP_TIME_SUBCMD);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // The ramp time follows the same subcommand-only pattern as the sweep time above, and the
        // ref parameter is left as passed in on failure.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.GET_FAST_IGNITION_RAMP_TIME_SUBCMD);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
        // Mirrors GetPowerEdgeRampTime for frequency edges: a one-byte selector, then two 16-bit
        // times at offsets 0 and 2. There is no off-state value.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.FREQUENCY_EDGE_RAMPING_DUAL_PULSING_SUBCMD);
            cmd.WriteByte((byte)(FunctionParameterSubCommands.FREQUENCY_EDGE_RAMPING_DUAL_PULSING_TIME));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return returnVal;
        }

        // The payload is a 16-bit 0 followed by the FORMAT2 code.
        // GetMeasuredPulsingParametersRFOutput sends 1 in that first position, and that leading
        // value is the only difference between the two requests.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.MEASURED_PULSING_PARAMETERS_SUBCMD);
            cmd.WriteUShort(0);
            cmd.WriteUShort((ushort)(MeasuredPulsingParametersPSyncIn.MEASURED_PULSING_PARAMETERS_FORMAT2_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // Frequency is 32-bit at offset 0 and duty cycle 16-bit at offset 4, six reply bytes
            // in all.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return returnVal;
        }

        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.MEASURED_PULSING_PARAMETERS_SUBCMD);
            // The leading 1 here replaces the 0 sent by the PSync-in variant; the reply is decoded
            // at the same offsets.
            cmd.WriteUShort(1);
            cmd.WriteUShort((ushort)(MeasuredPulsingParametersPSyncIn.MEASURED_PULSING_PARAMETERS_FORMAT2_SUBCMD));

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return returnVal;
        }

        // The payload order is reversed relative to the two methods above. The
        // STATE_RF_OUTPUT_DELAYS code comes first and a 0 second, so swapping the two writes would
        // change the request.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.MEASURED_PULSING_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.MEASURED_PULSING_PARAMETERS_STATE_RF_OUTPUT_DELAYS_SUBCMD);
            cmd.WriteUShort(0);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            // The reply holds two 16-bit delays: state one at offset 0 and state zero at offset 2.
            state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return returnVal;
        }

        // The reflected protection getters share REFLECTED_PROTECTION_PARAMETERS_SUBCMD.
        // Thresholds decode as 16-bit values, while timeouts and counts decode as 32-bit, so the
        // BitConverter width has to stay paired with its selector.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_FAULT_THRESHOLD);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }

        // A 32-bit read consumes four bytes; for example, reply bytes 0x10, 0x27, 0x00, 0x00 give
        // 10000 on a little-endian host.
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_FAULT_TIMEOUT);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            FaultTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return returnVal;
        }

        // The warning timeout uses the same 32-bit decoding as the fault timeout, with only the
        // selector changed.
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_WARNING_TIMEOUT);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            WarningTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return returnVal;
        }

        // The warning threshold is a 16-bit value like the fault threshold, read from reply offset
        // 0.
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_WARNING_THRESHOLD);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            WarningThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }

        // Counts are read as 32-bit, so values above 65535 come back intact.
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_WARNING_COUNT);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            WarningCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return returnVal;
        }

        // The fault count is decoded exactly like the warning count; only the
        // REFLECTED_FAULT_COUNT selector differs.
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);

            cmd.SubCommand = (byte)(FunctionParameterIdentifiers.REFLECTED_PROTECTION_PARAMETERS_SUBCMD);
            cmd.WriteUShort((ushort)FunctionParameterSubCommands.REFLECTED_FAULT_COUNT);

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            FaultCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return returnVal;
        }

        // The subcommand is the literal 67 rather than a FunctionParameterIdentifiers member. No
        // selector is sent, and a 16-bit mode is read from offset 0.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Commands.GET_FUNCTION_PARAMETERS);
            cmd.SubCommand = 67;

            int returnVal = Comm.Execute(cmd);
            if (returnVal != 0) return returnVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnVal;
        }
    }
}
