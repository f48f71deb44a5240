/*
 * Builds and sends device write commands for pulsing, ramping, arc handling, tuning, network,
 * clock, DAC, fault masking, latches, memory, user card, fan and logging settings. Each method
 * creates an AEBusCmdData for one command number, appends fields in the exact order the device
 * expects, passes it to Comm.Execute(data, true) and returns that call's integer result unchanged.
 * Overloads that take an int state turn it into a leading subcommand code, so one command number
 * serves several targets. No state is kept between calls apart from the shared Comm object; only
 * Reset and Unlock act on the result, raising OnResetting or OnUnlocked when it is 0.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IPhaseAngleMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic, VFP.Forms.Technical.Measurement.IPhaseAngleFET, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region Commands

        // Command 26 carries several pulsing settings, and its first ushort picks which one is
        // written. Duty cycle is in tenths of a percent, so 50.0% is passed as 500 and follows
        // subcommand 11 as a uint.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData(26);

            // Subcommand = 11
            data.WriteUShort(11);

            // Slave
            // 0 - 999 Duty Cycle in tenths of a percent
            data.WriteUInt(cycle);

            // The result of Execute is passed straight back; this method does not check or
            // translate it, and neither do the other setters in this group.
            return Comm.Execute(data, true);
        }

        // Only state 0 selects subcommand 13; every other value, including 2 or -1, selects 12.
        // The delay is written after the subcommand in both cases.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(26);

            // Sub Command = 12 (Enable) 13 (Disable)
            if (state == 0)
                data.WriteUShort(13);
            else
                data.WriteUShort(12);

            // Delay, Unit uSec, Valid from 0 to 1000 uSec Resolution is 250 nSec
            data.WriteUInt(delay);

            return Comm.Execute(data, true);
        }

        // The payload is three ushorts: subcommand 18, the timeout, then a constant 0 in the
        // fault-clear-required field, so this call never sets that field.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData(26);

            // Subcommand = 18
            data.WriteUShort(18);

            // Timeout (0 - 10,000)
            data.WriteUShort(timeout);

            // Fault Clear Required
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Command 28 has no subcommand; the recipe number is the whole payload.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData data = new AEBusCmdData(28);
            data.WriteUShort(ActiveRecipe);
            return Comm.Execute(data, true);
        }

        // This overload writes no leading command word, only mode, up rate and down rate as three
        // ushorts. The four-argument overload adds a command word in front, so the two payloads
        // differ in length.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData data = new AEBusCmdData(31);

            // Ramp Mode
            data.WriteUShort(mode);

            // Ramp Up Rate
            data.WriteUShort(up);

            // Ramp Down Rate
            data.WriteUShort(down);

            return Comm.Execute(data, true);
        }

        // State 1 becomes command word 1 and state 0 becomes 4; mode, up rate and down rate then
        // follow in the same order as the shorter overload.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData data = new AEBusCmdData(31);

            // Command
            if (state == 1)
                data.WriteUShort(1);
            else if (state == 0)
                data.WriteUShort(4);

            // Ramp Mode
            data.WriteUShort(mode);

            // Ramp Up Rate
            data.WriteUShort(up);

            // Ramp Down Rate
            data.WriteUShort(down);

            return Comm.Execute(data, true);
        }

        // Reuses the command 31 layout with command word 2. Both rate fields are sent as zeros so
        // the payload keeps the four-ushort shape of SetRampParameters(int, ...).
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(31);

            // Command
            data.WriteUShort(2);

            // Ramp Mode
            data.WriteUShort(mode);

            // Unused Fields
            data.WriteUShort(0);
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Same four-ushort layout as SetRampMemoryMode, but with command word 5; again both rate
        // fields are zero.
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(31);

            // Command
            data.WriteUShort(5);

            // Ramp Mode
            data.WriteUShort(mode);

            // Unused Fields
            data.WriteUShort(0);
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Command 32 takes a one-byte subcommand (0) and then the offset as a ushort.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(32);

            // SubCommand
            data.WriteByte(0);

            // PhaseOffset
            data.WriteUShort(PhaseOffset);

            return Comm.Execute(data, true);
        }

        // Command 36 groups arc settings. Every method from here to SetArcGammaDetectionMode
        // writes a one-byte subcommand, 0 to 10, followed by exactly one ushort, so each call
        // changes a single arc setting. Subcommand 0 is the suppression time.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(0);

            // Suppression Time
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }

        // Subcommand 1 of command 36; only the leading byte differs from SetArcSuppressionTime.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(1);

            // Initial Delay Time
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }

        // Subcommand 2 of command 36, with the delay as the single ushort.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(2);

            // Setpoint Delay Time
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }

        // Subcommand 3 of command 36; the attempt count is sent as given, with no range check
        // here.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(3);

            // Number Of Attempts
            data.WriteUShort(attempts);

            return Comm.Execute(data, true);
        }

        // Subcommand 4 of command 36; the mode value is passed through unchanged.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(4);

            // Reflected Power Mode
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        // Subcommand 5 of command 36.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(5);

            // External Input Mode
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        // Subcommand 6 of command 36; the latch state is a ushort, not a bool, so the caller
        // supplies the numeric code.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(6);

            // Latch State
            data.WriteUShort(state);

            return Comm.Execute(data, true);
        }

        // Subcommand 7 of command 36.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(7);

            // Mode
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        // The 0.0 to 1.0 range travels in a ushort, so the caller must hand in an already scaled
        // integer; this method does no conversion.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(8);

            // Window (0.0 - 1.0)
            data.WriteUShort(window);

            return Comm.Execute(data, true);
        }

        // Subcommand 9 needs no value, but a zero ushort is still written so the payload keeps the
        // byte-plus-ushort shape of the other command 36 setters.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(9);

            // Unused
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Subcommand 10 of command 36, the last in this group.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(36);

            // SubCommand
            data.WriteByte(10);

            // Mode
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        // Command 38 fields go time as a uint, then mode, then the state 1 gamma before the state
        // 0 gamma. Gammas are multiplied by 100, so 0.25 is passed as 25 and 1.5 as 150.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData data = new AEBusCmdData(38);

            // Time (mS)
            data.WriteUInt(time);

            // Mode
            // 0 - Disabled
            // 1 - Pulsing Level Enable
            // 2 - Pulsing Level Disable
            data.WriteUShort(mode);

            // State 1 Gamma Settings * 100
            data.WriteUShort(state1Gamma);

            // State 0 Gamma Settings * 100
            data.WriteUShort(state0Gamma);

            return Comm.Execute(data, true);
        }

        // Command 39 starts with a reserved byte that is always 0; the timer value follows as a
        // ushort.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData data = new AEBusCmdData(39);

            // Reserved
            data.WriteByte(0);

            // Watchdog timer
            data.WriteUShort(timer);

            return Comm.Execute(data, true);
        }

        // Command 40 carries a single ushort timeout in milliseconds, so the largest value it can
        // send is 65535.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(40);

            // Time (mS)
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }

        // Commands 44 and 45 each take one bound as a uint in hertz; 2 MHz is passed as 2,000,000.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(44);

            // Freq (Hz)
            data.WriteUInt(freq);

            return Comm.Execute(data, true);
        }

        // Same single-uint layout as SetMinimumTuningFrequency but on command 45.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(45);

            // Freq (Hz)
            data.WriteUInt(freq);

            return Comm.Execute(data, true);
        }

        // This overload sends only the frequency, with no subcommand byte in front of it.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(46);

            // Freq (Hz)
            data.WriteUInt(frequency);

            return Comm.Execute(data, true);
        }

        // State 0 writes subcommand byte 2, state 1 writes 1 and any other value writes 0; the
        // frequency follows. For example state 5 sends byte 0 and then the frequency.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(46);

            // Sub Command
            if (state == 0)
                data.WriteByte(2);
            else if (state == 1)
                data.WriteByte(1);
            else
                data.WriteByte(0);


            // Freq (Hz)
            data.WriteUInt(freq);

            return Comm.Execute(data, true);
        }

        // Command 48 with this overload carries just the mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(48);
            // Mode
            data.WriteByte(mode);

            return Comm.Execute(data, true);
        }

        // State 0 writes subcommand byte 2 and state 1 writes 1; the mode byte follows.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(48);

            // Sub Command
            if (state == 0)
                data.WriteByte(2);
            else if (state == 1)
                data.WriteByte(1);

            // Mode
            data.WriteByte(mode);

            return Comm.Execute(data, true);
        }

        // This overload writes no subcommand, only the threshold as a uint.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(58);
            // Threshold (0.01% - 5.00%)
            data.WriteUInt(threshold);

            return Comm.Execute(data, true);
        }

        // Same mapping as SetTuningStartFrequency(int, uint) for states 0 and 1, but any other
        // state writes 3 instead of 0.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(58);

            // Sub Command
            if (state == 0)
                data.WriteByte(2);
            else if (state == 1)
                data.WriteByte(1);
            else
                data.WriteByte(3);

            // Threshold (0.01% - 5.00%)
            data.WriteUInt(threshold);

            return Comm.Execute(data, true);
        }

        // Command 60 with no subcommand; the delay in milliseconds is the whole payload.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(60);

            // Time (mS)
            data.WriteUInt(time);

            return Comm.Execute(data, true);
        }

        // State 0 writes byte 2, state 1 writes 1, any other value writes 0, then the delay as a
        // uint.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(60);

            // Sub Command
            if (state == 0)
                data.WriteByte(2);
            else if (state == 1)
                data.WriteByte(1);
            else
                data.WriteByte(0);

            // Time (mS)
            data.WriteUInt(delay);

            return Comm.Execute(data, true);
        }

        // Command 61 without a subcommand; only the frequency is sent.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(61);

            // Freq (Hz)
            data.WriteUInt((uint)frequency);

            return Comm.Execute(data, true);
        }

        // State 0 writes subcommand byte 2 and every other value writes 1, then the frequency.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(61);

            // Sub Command
            // Pulsing?
            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(1);

            // Freq (Hz)
            data.WriteUInt(frequency);

            return Comm.Execute(data, true);
        }

        // Also command 61, but with codes 4 for state 0 and 3 otherwise, which keeps it apart from
        // the 2 and 1 codes used by SetFixedFrequency(int, uint).
        public virtual int SetFixedFrequencyHertz(int state, uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(61);

            // Sub Command
            // Pulsing?
            if (state == 0)
                data.WriteByte(4);
            else
                data.WriteByte(3);

            // Freq (Hz)
            data.WriteUInt(frequency);

            return Comm.Execute(data, true);
        }

        // A modal Yes/No prompt runs before anything is built; any answer other than Yes returns 0
        // without sending the command or calling OnResetting.
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            // Command 66 with byte 170 as its only payload.
            AEBusCmdData data = new AEBusCmdData(66);
            // Sub Command
            data.WriteByte(170);

            int Response = Comm.Execute(data, true);
            // OnResetting runs only after a 0 response, so it is never raised for a reset the
            // device did not accept; other responses are returned without side effects.
            if (Response == 0)
                this.OnResetting();

            return Response;
        }

        // Delegates to UnlockAdvanced with argument 4 and raises OnUnlocked only when that returns
        // 0; any other result is returned unchanged.
        public override int Unlock()
        {
            int Response = this.UnlockAdvanced(4);
            if (Response == 0)
                this.OnUnlocked();
            return Response;
        }

        // Command 69 sends four bytes: a constant 1, then the address, baud rate code and
        // interface code, in that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData data = new AEBusCmdData(69);

            //Serial Port Parameters
            data.WriteByte(1);

            // Address
            data.WriteByte(address);

            // Baud Rate
            data.WriteByte(rate);

            // Serial Interface
            data.WriteByte(serialInterface);

            return Comm.Execute(data, true);
        }

        // Command 70 takes seven single bytes from the RTC value, seconds first and year last; the
        // device reads them by position, so this order must be kept.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData data = new AEBusCmdData(70);

            data.WriteByte(Time.Seconds);
            data.WriteByte(Time.Minutes);
            data.WriteByte(Time.Hours);
            data.WriteByte(Time.DayOfWeek);
            data.WriteByte(Time.Day);
            data.WriteByte(Time.Month);
            data.WriteByte(Time.Year);

            return Comm.Execute(data, true);
        }

        // Command 71 holds the network settings, and its first byte picks the item: 0 IP address,
        // 1 gateway, 2 subnet mask, 5 DHCP, 200 domain name, 202 DNS address, 203 DNS
        // configuration. The address array is appended as given, with no length check here.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (IP Address)
            data.WriteByte(0);
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        // Subcommand 1 of command 71, followed by the gateway bytes as given.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (Gateway Address)
            data.WriteByte(1);
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        // Subcommand 2 of command 71, followed by the mask bytes as given.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (Subnet Mask Address)
            data.WriteByte(2);
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        // After subcommand 5 the enable flag is written with WriteBool rather than as a numeric
        // field.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (DHCP Parameters)
            data.WriteByte(5);
            data.WriteBool(enabled);

            return Comm.Execute(data, true);
        }

        // Takes no arguments and always sends the same four bytes on command 71: 56, 5, 1, 0.
        public virtual int SetConfigMode()
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Config Switch Mode
            data.WriteByte(56);

            // 0 - Disabled
            // 1 - Write
            // 2 - Read
            data.WriteByte(5);

            // Unused Fields
            data.WriteByte(1);
            data.WriteByte(0);

            return Comm.Execute(data, true);
        }

        // Subcommand 200 is followed by the name, written by WriteString; this method adds no
        // length limit or terminator of its own.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (Domain Name)
            data.WriteByte(200);
            data.WriteString(name);

            return Comm.Execute(data, true);
        }

        // Subcommand 202 of command 71, followed by the DNS address bytes as given.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (DNS Address)
            data.WriteByte(202);
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        // The config is a bit field; auto addressing together with a configured domain name sets
        // bits 0 and 2, giving 1 + 4 = 5.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData data = new AEBusCmdData(71);

            // Subcommand (DNS Configuration)
            data.WriteByte(203);

            // DNS
            // Bit 0 = Auto Addressing Selected
            // Bit 1 = Address Configured
            // Bit 2 = Domain Name Configured
            data.WriteUShort(config);

            return Comm.Execute(data, true);
        }

        // Command 80 sends a device byte, a channel byte and then the ushort value, so one call
        // sets one channel of one device.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(80);

            // Device
            data.WriteByte(device);

            // Variable
            data.WriteByte(channel);

            // Value
            data.WriteUShort(value);

            return Comm.Execute(data, true);
        }

       // Command 82 writes the masked flag first and the fault code second, the reverse of the
       // argument order.
       public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData data = new AEBusCmdData(82);

            // Boolean - Masked
            data.WriteBool(masked);

            // Fault Code
            data.WriteUShort(code);

            return Comm.Execute(data, true);
        }

        // Command 83 carries latch writes: subcommand 0 targets the user card output latch and 1
        // the LED panel latch, each followed by one data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData aeData = new AEBusCmdData(83);

            // Write to User Output Latch Data
            // Byte is Subcommand
            aeData.WriteByte(0);

            // Byte is Data
            aeData.WriteByte(data);

            return Comm.Execute(aeData, true);
        }

        // Same two-byte layout as SetUserCardOutputLatchData, with subcommand 1 instead of 0.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData aeData = new AEBusCmdData(83);

            // Write to LED Output Latch Data
            // Byte is Subcommand
            aeData.WriteByte(1);

            // Byte is Data
            aeData.WriteByte(data);

            return Comm.Execute(aeData, true);
        }

        // From here command 87 is used, and its subcommand is set through data.SubCommand rather
        // than written into the payload as in the byte-subcommand commands above. Subcommand 1
        // resets performance monitor statistics and sends one zero ushort.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData data = new AEBusCmdData(87);

            data.SubCommand = 1;
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Subcommand 2 layout: a state ushort (always 0 in this overload), a zero uint, the
        // address uint, the offset ushort, a zero ushort, then the value widened to a uint.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 2;

            // State
            data.WriteUShort(0);

            // Not Memory Index
            data.WriteUInt(0);

            // MemoryIndex (not implemented)
            data.WriteUInt(address);

            // Offset
            data.WriteUShort(offset);

            // Unused
            data.WriteUShort(0);

            // Value
            data.WriteUInt(value);

            return Comm.Execute(data, true);
        }

        // Same layout with a caller-supplied state; the value goes out as a ushort followed by a
        // zero ushort, where the other overload writes one uint.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 2;

            // State
            data.WriteUShort(state);

            // Not Memory Index
            data.WriteUInt(0);

            // MemoryIndex (not implemented)
            data.WriteUInt(address);

            // Offset
            data.WriteUShort(offset);

            // Unused
            data.WriteUShort(0);

            // Value
            data.WriteUShort(value);

            // Unused
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        #region User Card

        // Subcommands 5, 6, 7, 8 and 10 share one layout: destination ushort, then gain and offset
        // as signed shorts. Only the subcommand number decides which user card channel is
        // adjusted; subcommand 5 is the setpoint input.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 5;

            // Destination
            data.WriteUShort(destination);

            // Gain (0.000 - 5.000)
            data.WriteShort(gain);

            // Offset (0.000 - 5.000)
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Subcommand 6, same layout as SetUserCardSetpointInputGainOffset.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 6;

            // Destination
            data.WriteUShort(destination);

            // Gain (0.000 - 5.000)
            data.WriteShort(gain);

            // Offset (0.000 - 5.000)
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Subcommand 7, same destination, gain and offset layout.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 7;

            // Destination
            data.WriteUShort(destination);

            // Gain (0.000 - 5.000)
            data.WriteShort(gain);

            // Offset (0.000 - 5.000)
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Subcommand 8, same destination, gain and offset layout.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 8;

            // Destination
            data.WriteUShort(destination);

            // Gain (0.000 - 5.000)
            data.WriteShort(gain);

            // Offset (0.000 - 5.000)
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Subcommand 10; subcommand 9 is not used by any method in this group.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand
            data.SubCommand = 10;

            // Destination
            data.WriteUShort(destination);

            // Gain (0.000 - 5.000)
            data.WriteShort(gain);

            // Offset (0.000 - 5.000)
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }


        #endregion

        // Subcommand 14 sends the fan selection and then an inverted flag: enabled writes 0 and
        // disabled writes 1.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            data.SubCommand = 14; // Subcommand 14;

            // Selection
            data.WriteUShort(fanSelection);

            // Enabled
            if (enabled)
                data.WriteUShort(0);
            else
                data.WriteUShort(1);

            return Comm.Execute(data, true);
        }

        // Subcommand 21 layout: a control byte (0 internal log, 1 communication log), a command
        // byte (0 enable or disable, 1 reset log RAM), then a uint that is 1 for enabled and 0
        // otherwise.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand 21
            data.SubCommand = 21;

            // Control
            data.WriteByte(0);

            // Internal Logging Command
            data.WriteByte(0);

            // Enabled / Disabled
            if (enabled)
                data.WriteUInt(1);
            else
                data.WriteUInt(0);

            return Comm.Execute(data, true);
        }

        // Differs from SetInternalLoggingEnabled only in the control byte, which is 1 here to
        // target the communication log.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand 21
            data.SubCommand = 21;

            // Control
            data.WriteByte(1);

            // Internal Logging Command
            data.WriteByte(0);

            // Enabled / Disabled
            if (enabled)
                data.WriteUInt(1);
            else
                data.WriteUInt(0);

            return Comm.Execute(data, true);
        }

        // Command byte 1 selects the RAM reset for the internal log; the trailing uint is sent as
        // 0 because there is no flag to carry.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData(87);

            // Subcommand 21
            data.SubCommand = 21;

            // Control
            data.WriteByte(0);

            // Internal Logging Command
            data.WriteByte(1);

            // Enabled / Disabled
            data.WriteUInt(0);

            return Comm.Execute(data, true);
        }

        #endregion

    }
}
