/*
 * Reads tuning, ignition, pulsing, statistics and logging settings from the device, each getter
 * sending a request built on command 0xF8 with its own subcommand and optional selector values,
 * then decoding the reply. Every getter calls Comm.Execute, returns its nonzero code at once, and
 * otherwise unpacks ReceivedData at fixed byte offsets with BitConverter, which reads in the
 * host's byte order. Outputs passed by ref keep the caller's value when a request fails, while out
 * outputs are set to 0 before the request. Many getters share one subcommand and differ only in a
 * selector or in a byte derived from the pulsing state, so that selector picks which value the
 * device returns. The two log readers fetch numbered blocks until the block count reported by the
 * device is reached, join the payloads, and split them into entries.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    internal partial class Device_7434693_A00 : AEDevice,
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
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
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
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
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
        #region --- 3457197 Commands ---
        // Sends subcommand 0x4C with selector 4 and reads a 4-byte unsigned value from offset 0 of
        // the reply; GetFastIgnitionStepMaximum sends the same request with selector 5.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x4C;
            tmp.WriteUShort(4);
            int ret = Comm.Execute(tmp, true);
            // On failure the method returns before minimum is touched, so the caller's value
            // survives.
            if (ret != 0) return ret;

            minimum = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // Identical to the minimum getter except for selector 5, so the two bounds come from one
        // subcommand and are read with separate round trips.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x4C;
            tmp.WriteUShort(5);
            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            maximum = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // The mode argument is sent unchanged as the only parameter, and the reply holds three
        // 2-byte values at offsets 0, 2 and 4, in the order minimum, maximum, inflection.
        public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // The outputs are zeroed first because out parameters must be assigned on every path,
            // including the early return after a failed Execute.
            minimum    = 0;
            maximum    = 0;
            inflection = 0;

            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x4D;
            tmp.WriteUShort(mode);
            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            minimum    = BitConverter.ToUInt16(tmp.ReceivedData, 0);
            maximum    = BitConverter.ToUInt16(tmp.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(tmp.ReceivedData, 4);

            return ret;
        }

        // The state argument is mapped to a selector: 1 sends 1, 0 sends 2, and any other value,
        // such as -1 or 5, sends 0. The 2-byte reply at offset 0 is written to dir.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x4E;
            if (state == 1)
                tmp.WriteUShort(1);
            else if (state == 0)
                tmp.WriteUShort(2);
            else
                tmp.WriteUShort(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            dir = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x51 takes no parameters; the mode comes back as a 2-byte value at offset 0.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x51;
            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Selector 1 on subcommand 0x53 returns two 4-byte values, minimum at offset 0 and maximum
        // at offset 4, so the reply must hold at least 8 bytes for both reads to succeed.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x53;
            tmp.WriteUShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            minimum = BitConverter.ToUInt32(tmp.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(tmp.ReceivedData, 4);

            return ret;
        }
        #endregion

        #region --- 3457247 Commands ---

        // Subcommand 0x56 carries no parameters and returns the acquisition mode as a 2-byte value
        // at offset 0.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x56;

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x57 with selector 0 returns the boost time; GetPulseBoostVoltage uses
        // selector 1 on the same subcommand.
        public virtual int GetPulseBoostTime(out ushort time)
        {
            time = 0;

            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x57;
            tmp.WriteUShort(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            time = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Same request as GetPulseBoostTime with selector 1; the 2-byte reply at offset 0 becomes
        // voltage, which stays 0 if Execute fails.
        public virtual int GetPulseBoostVoltage(out ushort voltage)
        {
            voltage = 0;

            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x57;
            tmp.WriteUShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            voltage = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // All the model-based getters below share subcommand 0x59 and send two bytes. The first
        // byte picks the parameter (0 for this mode, then 1 to 6, 10, 11 and 12 in the following
        // getters). The second byte is 2 when state is 0 and 0 for every other state. For example,
        // state 0 here sends bytes 0 and 2, and state 1 sends 0 and 0.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(0);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 1; the 4-byte reply is read as unsigned, unlike the detune angle, which is
        // read as signed.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(1);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            angle = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 2, with the same state-to-second-byte mapping; the coefficient is a 4-byte
        // unsigned value at offset 0.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(2);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            coefficient = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 3. The reply is decoded with ToInt32, so negative angles keep their sign; on
        // a little-endian host the bytes FF FF FF FF read as -1, whereas
        // GetModelBasedReferenceAngle would read them as 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(3);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            angle = BitConverter.ToInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 4 returns the initial gamma threshold, and first byte 5 in the next getter
        // returns the steady-state one. Both are 4-byte unsigned values for the chosen state.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(4);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            threshold = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 5; it pairs with the timeout getter below, which uses first byte 6 on the
        // same subcommand.
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(5);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            threshold = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 6; the timeout is a 4-byte unsigned value at offset 0.
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(6);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            timeout = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 10 returns the reference point; bytes 11 and 12 in the next two getters
        // return the real and imaginary parts.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(10);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            point = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 11; the real part is decoded as a signed 32-bit value, so it can be negative.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(11);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            reference = BitConverter.ToInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // First byte 12; decoded as signed like the real part, so together they give one complex
        // reference for the chosen state.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x59;
            tmp.WriteByte(12);
            if (state == 0)
                tmp.WriteByte(2);
            else
                tmp.WriteByte(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            reference = BitConverter.ToInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // This overload always sends 1, which is the same request the state overload sends for any
        // nonzero state.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x5D;
            tmp.WriteShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            time = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // state 0 sends 0 and any other state sends 1; the ramp time is a 2-byte value at offset
        // 0.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x5D;
            if (state == 0)
                tmp.WriteShort(0);
            else
                tmp.WriteShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            time = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x5E packs both state and kind into one selector. Requested times use 0 for
        // state 0 and 2 otherwise; GetActualTuningMaskTime uses 1 and 3. For the same state, the
        // actual selector is one above the requested one.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x5E;
            if (state == 0)
                tmp.WriteShort(0);
            else
                tmp.WriteShort(2);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            maskTime = BitConverter.ToUInt16(tmp.ReceivedData, 0);
            return ret;
        }

        // The selector is 1 for state 0 and 3 for any other state; the mask time is read as 2
        // bytes at offset 0.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x5E;
            if (state == 0)
                tmp.WriteShort(1);
            else
                tmp.WriteShort(3);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            maskTime = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // state 0 sends 0 and any other state sends 1. The reply must hold at least 12 bytes,
        // because the last field is read from offset 8.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x6F;
            if (state == 0)
                tmp.WriteShort(0);
            else
                tmp.WriteShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            // Reply layout: step direction at offset 0 (2 bytes), detection threshold at offset 2
            // (2 bytes), step size at offset 4 (4 bytes), and start frequency read from offset 8
            // as 4 bytes.
            stepDirection      = BitConverter.ToUInt16(tmp.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(tmp.ReceivedData, 2);
            stepSize           = BitConverter.ToUInt32(tmp.ReceivedData, 4);
            startFrequency     = BitConverter.ToUInt32(tmp.ReceivedData, 8);

            return ret;
        }

        // Subcommand 0x70 takes no parameters; the mode is a 2-byte value at offset 0.
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x70;

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x72 with selector 1 returns the modulation frequency as 4 bytes; selector 2
        // in the next getter returns the duty cycle as 2 bytes.
        public virtual int GetPulsingModulationFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x72;
            tmp.WriteUShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            frequency = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // Selector 2 on subcommand 0x72; the duty cycle is a 2-byte value, and it stays 0 if
        // Execute fails.
        public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x72;
            tmp.WriteUShort(2);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            dutyCycle = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x75 with selector 1; the mask time is a 2-byte value at offset 0.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x75;
            tmp.WriteUShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            time = BitConverter.ToUInt16(tmp.ReceivedData, 0);

            return ret;
        }

        #endregion

        #region --- 3457010 ---
        // Forwards to the customer variant, so both names issue the same request. Because the
        // target is virtual, an override of GetInternalDataLoggingCaptureModeCustomer also changes
        // what this method returns.
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        // Subcommand 0x78 with selector 0 returns the capture mode as a 4-byte unsigned value.
        // Selector 1 returns the time base and selector 10 returns the status byte.
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x78;
            tmp.WriteUShort(0);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // Selector 1 on subcommand 0x78; the time base is a 4-byte unsigned value at offset 0.
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x78;
            tmp.WriteUShort(1);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            timeBase = BitConverter.ToUInt32(tmp.ReceivedData, 0);

            return ret;
        }

        // Selector 10 returns a status whose first byte carries four flags in bits 0 to 3. Any
        // higher bits and any further reply bytes are ignored.
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData tmp = new AEBusCmdData(0xF8);
            tmp.SubCommand = 0x78;
            tmp.WriteUShort(10);

            int ret = Comm.Execute(tmp, true);
            if (ret != 0) return ret;

            // Example: a status byte of 0x0B (binary 1011) sets enabled, armed and dataAvailable
            // to true, and triggered to false.
            byte configState = tmp.ReceivedData[0];

            if ((configState & 1) == 1)
                enabled = true;
            else
                enabled = false;

            if ((configState & 2) == 2)
                armed = true;
            else
                armed = false;

            if ((configState & 4) == 4)
                triggered = true;
            else
                triggered = false;

            if ((configState & 8) == 8)
                dataAvailable = true;
            else
                dataAvailable = false;

            return ret;
        }

        // Downloads the internal data log in blocks over subcommand 0x79, joins their payloads,
        // and splits the result into DataLogEntry items at each 0xFF byte. The caller's list is
        // reused and replaced.
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            UInt16 blockIndex = 0;
            UInt16 totalBlocks = 0;

            // The list is cleared before any request, so a failure partway through returns the
            // error code and leaves the list empty rather than holding earlier entries.
            logEntries.Clear();

            List<byte> bytes = new List<byte>();

            do
            {
                AEBusCmdData tmp = new AEBusCmdData(0xF8);
                tmp.SubCommand = 0x79;
                // Each request sends 0 followed by the index of the block wanted, starting at 0.
                tmp.WriteUShort(0);
                tmp.WriteUShort(blockIndex);

                int ret = Comm.Execute(tmp, true);
                if (ret != 0) return ret;

                // The total is read again from offset 2 of every reply, so the loop bound follows
                // the most recent block.
                totalBlocks = BitConverter.ToUInt16(tmp.ReceivedData, 2);
                // Bytes 0 to 5 of each reply are skipped as header. Everything from offset 6 up to
                // ReceivedDataLength is appended, keeping block order.
                for (int i = 6; i < tmp.ReceivedDataLength; i++)
                {
                    bytes.Add(tmp.ReceivedData[i]);
                }

                // The loop runs while blockIndex <= totalBlocks, so blocks 0 through totalBlocks
                // are fetched inclusively; a reported total of 3 leads to four requests, for
                // blocks 0, 1, 2 and 3.
                blockIndex++;

            } while (blockIndex <= totalBlocks) ;

            int j = 0;
            int l = 0;
            logEntries.Clear();

            // If no payload bytes were collected, the loop body never runs and the list stays
            // empty. Otherwise bytes never shrinks, so the loop ends only through the break.
            while (bytes.Count > 0)
            {
                // The search starts at j + 1 so that the 0xFF opening the current entry is not
                // found again. Each entry therefore starts at its own marker (or at offset 0 for
                // the first) and ends just before the next one.
                l = bytes.IndexOf(0xFF, j + 1);

                // Since the search starts at position 1 or later, any match is positive, so this
                // test fails only when IndexOf returns -1 because no further marker exists.
                if (l > 0)
                {
                    // Trace with bytes FF 10 20 FF 30: j=0 finds l=3, giving an entry at offset 0
                    // with length 3. Then j=3 finds no marker after offset 4, so the final entry
                    // is offset 3 with length 2.
                    logEntries.Add(new DataLogEntry(bytes, j, (l - j)));
                }
                else
                {
                    // The last entry takes every remaining byte.
                    logEntries.Add(new DataLogEntry(bytes, j, (bytes.Count - j)));

                    break;
                }

                j = l;
            }

            // Returns 0 rather than ret, since every failing request has already returned its own
            // code.
            return 0;
        }

        // Downloads the fault log in blocks over subcommand 0x7A, using the same block loop as the
        // data log, then cuts the joined payload into fixed 14-byte FaultLogEntry records.
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            UInt16 blockIndex = 0;
            UInt16 totalBlocks = 0;

            logEntries.Clear();

            List<byte> bytes = new List<byte>();

            do
            {
                AEBusCmdData tmp = new AEBusCmdData(0xF8);
                tmp.SubCommand = 0x7A;
                tmp.WriteUShort(0);
                tmp.WriteUShort(blockIndex);

                int ret = Comm.Execute(tmp, true);
                if (ret != 0) return ret;

                totalBlocks = BitConverter.ToUInt16(tmp.ReceivedData, 2);
                for (int i = 6; i < tmp.ReceivedDataLength; i++)
                {
                    bytes.Add(tmp.ReceivedData[i]);
                }

                blockIndex++;

            } while (blockIndex <= totalBlocks);

            int j = 0;
            logEntries.Clear();

            while (true)
            {
                // Parsing stops once fewer than 14 bytes remain from j. For example, 30 bytes give
                // records at 0 and 14, then j=28 exceeds 16 and the last 2 bytes are left unread.
                // With fewer than 14 bytes in total, no records are produced.
                if (j > (bytes.Count - 14))
                {
                    break;
                }

                // A record whose constructor throws is dropped without error, and j still advances
                // by 14, so later records stay aligned on 14-byte boundaries.
                try
                {
                    FaultLogEntry entry = new FaultLogEntry(bytes, j);
                    logEntries.Add(entry);
                }
                catch
                {
                }

                j += 14;
            }

            return 0;
        }

        // Subcommand 0x7E takes no parameters; the ramp time is a 2-byte value at offset 0.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x7E;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x80 with selector 0 returns the expected PSync input frequency; selector 1
        // in the next getter returns the burst frequency. Both are 4 bytes.
        public virtual int GetExpectedPsyncInFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x80;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Selector 1 on subcommand 0x80; the burst frequency is a 4-byte unsigned value, and it
        // stays 0 if Execute fails.
        public virtual int GetExpectedPsyncInBurstFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x80;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x81 mirrors 0x80 for duty cycles: selector 0 returns the normal duty cycle
        // and selector 1 the burst one, each as 2 bytes at offset 0.
        public virtual int GetExpectedPsyncInDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x81;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Selector 1 on subcommand 0x81; the burst duty cycle is read as a 2-byte value at offset
        // 0.
        public virtual int GetExpectedPsyncInBurstDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x81;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        #endregion

    }
}
