/*
 * Sends device settings over the AE bus as one-shot write commands. Most setters build an
 * AEBusCmdData for a fixed command number, append a selector and the values in wire order, and
 * return the integer status from Comm.Execute unchanged. Setters that share a command number
 * differ only by their leading selector or by the SubCommand property, so the order and width of
 * each write is what the device reads. Overloads that take a state argument pick a different
 * selector for each state and then write the same value. Where the code acts on the status, zero
 * counts as success: only then is the arc mode cached or the resetting and unlocked notifications
 * raised.
 */
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using System;
using System.Xml.Serialization;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using AECommLibrary;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.TuningLog;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice,
    VFP.Forms.Main.Input.IPowerOnOff,
    VFP.Forms.Main.Input.IControlMode,
    VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
    VFP.Forms.Main.Input.IRegulationMode,
    VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
    VFP.Forms.Main.Input.ISetpoint,
    VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IExternalReadbackBias,
    VFP.Forms.Main.Info.IUnitInfo,
    VFP.Forms.Main.Info.IFenneRo,
    VFP.Forms.Main.Info.IProcessStatus,
    VFP.Forms.Main.Info.IGeneratorReadings,
    VFP.Forms.Main.Info.IFaultsWarnings,
    VFP.Forms.Main.IBasicViewDualPulsing,
    VFP.Forms.Main.IBasicViewStandard,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasic,
    VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
    VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
    VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep,
    VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
    VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
    VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition,
    VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
    VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
    VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput,
    VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
    VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
    VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
    VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
    VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
    VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
    VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
    VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
    VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
    VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
    VFP.Forms.Configuration.Recipe.IRecipeOperation, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
    VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
    VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability,
    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl,
    VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit,
    VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
    VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4,
    VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel,
    VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
    VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
    VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
    VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
    VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
    VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData,
    VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA,
    VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
    VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM,
    VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
    VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData,
    VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
    VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
    VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart,
    VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor,
    VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging,
    VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging,
    VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
    VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun,
    VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // Command 26 (19 + 7) carries the pulsing settings, and the first 16-bit word (2 here)
        // picks the setting. A zero word follows the 16-bit value so the payload is six bytes, the
        // same length as the setters that send a 32-bit value after the selector (2 + 4 = 6).
        public virtual int SetPulseSyncOutput(ushort onOff) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteShort(2);
            command.WriteUShort(onOff);
            command.WriteShort(0);
            // The status from Comm.Execute is returned as is, so the caller decides what a nonzero
            // result means. Within the command 26 group, only SetPulseArcManagementMode inspects
            // it.
            return Comm.Execute(command,true);
        }
        // Selector 4 is followed by a 32-bit delay, so no padding word is needed: 2 + 4 = 6 bytes.
        public virtual int SetPulseSyncInputDelay(uint delay) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteShort(4);
            command.WriteUInt(delay);
            return Comm.Execute(command,true);
        }
        // Selector 5 under command 26, with the same selector, value and zero-pad layout as
        // SetPulseSyncOutput.
        public virtual int SetPulseMemoryMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteShort(5);
            command.WriteUShort(mode);
            command.WriteShort(0);
            return Comm.Execute(command,true);
        }
        // The selector is written with WriteUShort, while some neighbours use WriteShort. For a
        // small value like 6 both give the same 16-bit word, so the packet is identical.
        public virtual int SetPulseExplicitEnableMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteUShort(6);
            command.WriteUShort(mode);
            command.WriteShort(0);
            return Comm.Execute(command,true);
        }
        // Convert.ToUInt16 turns false into 0 and true into 1, so the device receives 0 or 1 after
        // selector 7, followed by the zero pad.
        public virtual int SetPulseEnabled(bool enabled) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteUShort(7);
            command.WriteUShort((Convert.ToUInt16(enabled)));
            command.WriteShort(0);
            return Comm.Execute(command,true);
        }
        // Selector 8 is the only command 26 setter that keeps local state in step with the device.
        public virtual int SetPulseArcManagementMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteShort(8);
            command.WriteUShort(mode);
            command.WriteShort(0);
            int ret = Comm.Execute(command,true);
            // PulseArcMode changes only after a zero status, so it holds the last mode the device
            // accepted. A failed send leaves the earlier value in place.
            if (ret == 0) 
            { PulseArcMode = mode; }
            return ret;
        }
        // Selector 9 followed by a 32-bit time. This is the same packet the two-argument overload
        // sends for any nonzero state.
        public virtual int SetSlaveMaxOnTime(uint time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteShort(9);
            command.WriteUInt(time);
            return Comm.Execute(command,true);
        }
        // State 0 maps to selector 19 and every other state maps to 9. For example, states 1, 2
        // and -1 all produce the same bytes as the one-argument overload.
        public virtual int SetSlaveMaxOnTime(int state, uint time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            if (state == 0) 
            { command.WriteShort(19); }
            else 
            { command.WriteShort(9); }
            ;
            command.WriteUInt(time);
            return Comm.Execute(command,true);
        }
        // Selector 10. The pad is written with WriteUShort, but it is the same zero word the other
        // command 26 setters append.
        public virtual int SetPulseSyncOutputMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteUShort(10);
            command.WriteUShort(mode);
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Selector 11 followed by a 32-bit duty cycle, six bytes in all.
        public virtual int SetPulseSlaveDutyCycle(uint cycle) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteUShort(11);
            command.WriteUInt(cycle);
            return Comm.Execute(command,true);
        }
        // State 0 sends selector 13 and any other state sends 12, followed by the delay as 32
        // bits. For example, state 1 with delay 500 sends 12, then 500.
        public virtual int SetPulseSyncDelay(int state, uint delay) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            if (state == 0) 
            { command.WriteUShort(13); }
            else 
            { command.WriteUShort(12); }
            ;
            command.WriteUInt(delay);
            return Comm.Execute(command,true);
        }
        // Selector 18 with a 16-bit timeout and a zero pad word.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 7)));
            command.WriteUShort(18);
            command.WriteUShort(timeout);
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Command 28 (19 + 9) uses a one-byte selector. Selector 0 here sets the active recipe
        // number as a 16-bit value, giving a three-byte payload.
        public virtual int SetActiveRecipe(ushort ActiveRecipe) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 9)));
            command.WriteByte(0);
            command.WriteUShort(ActiveRecipe);
            return Comm.Execute(command,true);
        }
        // Selector 1 under command 28. The flag goes out as a 16-bit 1 or 0 rather than as a bool
        // byte, matching the width used for the recipe number.
        public virtual int SetRecipeOperationStatus(bool active) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 9)));
            command.WriteByte(1);
            command.WriteUShort((active ? (ushort)(1) : (ushort)(0)));
            return Comm.Execute(command,true);
        }
        // Command 31 (19 + 12) with no selector: mode, up and down are written back to back as
        // three 16-bit words, six bytes.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 12)));
            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);
            return Comm.Execute(command,true);
        }
        // State 1 puts word 1, and state 0 puts word 4, ahead of the same mode, up and down
        // values. For example, state 0 with mode 2, up 10 and down 20 sends 4, 2, 10, 20.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 12)));
            // Any state other than 0 or 1 writes no leading word, so the packet takes the
            // three-word layout of the other overload.
            if (state == 1) 
            { command.WriteUShort(1); }
            else 
            {
                if (state == 0) 
                { command.WriteUShort(4); }
            }
            ;
            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);
            return Comm.Execute(command,true);
        }
        // Selector 2 under command 31, followed by the mode and two zero words, so it fills the
        // same eight bytes as a state-prefixed ramp-parameter packet.
        public virtual int SetRampMemoryMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 12)));
            command.WriteUShort(2);
            command.WriteUShort(mode);
            command.WriteUShort(0);
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Command 32 (19 + 13): byte selector 0, then the phase offset as 16 bits.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 13)));
            command.WriteByte(0);
            command.WriteUShort(PhaseOffset);
            return Comm.Execute(command,true);
        }
        // Command 36 (19 + 17) groups the arc settings as a one-byte selector plus one 16-bit
        // value, three bytes per packet. Selector 0 carries the suppression time.
        public virtual int SetArcSuppressionTime(ushort time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(0);
            command.WriteUShort(time);
            return Comm.Execute(command,true);
        }
        // Selector 1 of command 36, with the initial delay time as 16 bits.
        public virtual int SetArcInitialDelayTime(ushort time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(1);
            command.WriteUShort(time);
            return Comm.Execute(command,true);
        }
        // Selector 2 of command 36, with the setpoint delay time as 16 bits.
        public virtual int SetArcSetpointDelayTime(ushort time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(2);
            command.WriteUShort(time);
            return Comm.Execute(command,true);
        }
        // Selector 3 of command 36, with the attempt count as 16 bits.
        public virtual int SetArcNumberOfAttempts(ushort attempts) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(3);
            command.WriteUShort(attempts);
            return Comm.Execute(command,true);
        }
        // Selector 4 of command 36, with the detection mode as 16 bits.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(4);
            command.WriteUShort(mode);
            return Comm.Execute(command,true);
        }
        // Selector 5 of command 36.
        public virtual int SetArcExternalInputMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(5);
            command.WriteUShort(mode);
            return Comm.Execute(command,true);
        }
        // Selector 6 of command 36, sending the latch state word.
        public virtual int SetArcRFPowerLatchState(ushort state) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(6);
            command.WriteUShort(state);
            return Comm.Execute(command,true);
        }
        // Selector 7 of command 36.
        public virtual int SetArcOutputSignalControl(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(7);
            command.WriteUShort(mode);
            return Comm.Execute(command,true);
        }
        // Selector 8 of command 36, sending the window as 16 bits.
        public virtual int SetArcReflectionCoefficientWindow(ushort window) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(8);
            command.WriteUShort(window);
            return Comm.Execute(command,true);
        }
        // Selector 9 takes no caller value. The zero word keeps the packet at the three-byte arc
        // layout.
        public virtual int ResetCumulativeArcEvents() 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(9);
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Selector 10 of command 36.
        public virtual int SetArcGammaDetectionMode(ushort mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(10);
            command.WriteUShort(mode);
            return Comm.Execute(command,true);
        }
        // Selector 11 of command 36, sending the threshold as an unsigned 16-bit word.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 17)));
            command.WriteByte(11);
            command.WriteUShort(threshold);
            return Comm.Execute(command,true);
        }
        // Command 38 (19 + 19) has no selector. It sends a 32-bit time, then mode and the two
        // gamma values as 16-bit words, ten bytes in all. The state 1 gamma is written before the
        // state 0 gamma, the reverse of their numbering.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 19)));
            command.WriteUInt(time);
            command.WriteUShort(mode);
            command.WriteUShort(state1Gamma);
            command.WriteUShort(state0Gamma);
            return Comm.Execute(command,true);
        }
        // Command 39 (19 + 20): byte selector 0, then the 16-bit timer.
        public virtual int SetWatchdogTimer(ushort timer) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 20)));
            command.WriteByte(0);
            command.WriteUShort(timer);
            return Comm.Execute(command,true);
        }
        // Command 40 (19 + 21) carries only the 16-bit timeout, with no selector.
        public virtual int SetAEBusTimeOut(ushort time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 21)));
            command.WriteUShort(time);
            return Comm.Execute(command,true);
        }
        // Command 44 (19 + 25) starts with a one-byte state code, followed by the 32-bit
        // frequency, five bytes in all.
        public virtual int SetMinimumTuningFrequency(int state, uint freq) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 25)));
            // State 1 sends 1, state 0 sends 2, and any other state sends 0. For example, state 0
            // with frequency 1000 sends byte 2, then 1000.
            if (state == 1) 
            { command.WriteByte(1); }
            else 
            {
                if (state == 0) 
                { command.WriteByte(2); }
                else 
                { command.WriteByte(0); }
            }
            ;
            command.WriteUInt(freq);
            return Comm.Execute(command,true);
        }
        // Uses the same state-to-byte mapping as SetMinimumTuningFrequency, under command 45 (19 +
        // 26).
        public virtual int SetMaximumTuningFrequency(int state, uint freq) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 26)));
            if (state == 1) 
            { command.WriteByte(1); }
            else 
            {
                if (state == 0) 
                { command.WriteByte(2); }
                else 
                { command.WriteByte(0); }
            }
            ;
            command.WriteUInt(freq);
            return Comm.Execute(command,true);
        }
        // Command 46 (19 + 27) with only the 32-bit frequency and no state byte.
        public virtual int SetTuningStartFrequency(uint frequency) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 27)));
            command.WriteUInt(frequency);
            return Comm.Execute(command,true);
        }
        // Same mapping as the tuning-frequency setters, with the checks in the other order: 0
        // gives 2, 1 gives 1, and anything else gives 0. The frequency follows, five bytes in all.
        public virtual int SetTuningStartFrequency(int state, uint freq) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(19 + 27)));
            if (state == 0) 
            { command.WriteByte(2); }
            else 
            {
                if (state == 1) 
                { command.WriteByte(1); }
                else 
                { command.WriteByte(0); }
            }
            ;
            command.WriteUInt(freq);
            return Comm.Execute(command,true);
        }
        // Command 48 (48 + 0) with only the mode byte.
        public virtual int SetFrequencyMode(byte mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 0)));
            command.WriteByte(mode);
            return Comm.Execute(command,true);
        }
        // State 0 sends 2 and state 1 sends 1 before the mode byte.
        public virtual int SetFrequencyMode(int state, byte mode) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 0)));
            if (state == 0) 
            { command.WriteByte(2); }
            else 
            {
                if (state == 1) 
                { command.WriteByte(1); }
            }
            ;
            command.WriteByte(mode);
            return Comm.Execute(command,true);
        }
        // Command 58 (48 + 10). The fallback differs from the tuning-frequency setters: 0 gives 2,
        // 1 gives 1, and any other state gives 3.
        public virtual int SetRetuningThreshold(int state, uint threshold) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 10)));
            if (state == 0) 
            { command.WriteByte(2); }
            else 
            {
                if (state == 1) 
                { command.WriteByte(1); }
                else 
                { command.WriteByte(3); }
            }
            ;
            command.WriteUInt(threshold);
            return Comm.Execute(command,true);
        }
        // No state byte here: the 32-bit threshold is sent alone under command 58.
        public virtual int SetRetuningThreshold(uint threshold) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 10)));
            command.WriteUInt(threshold);
            return Comm.Execute(command,true);
        }
        // Command 60 (48 + 12) with only the 32-bit time.
        public virtual int SetTuneDelay(uint time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 12)));
            command.WriteUInt(time);
            return Comm.Execute(command,true);
        }
        // Maps 0 to 2, 1 to 1 and anything else to 0, then sends the 32-bit delay.
        public virtual int SetTuneDelay(int state, uint delay) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 12)));
            if (state == 0) 
            { command.WriteByte(2); }
            else 
            {
                if (state == 1) 
                { command.WriteByte(1); }
                else 
                { command.WriteByte(0); }
            }
            ;
            command.WriteUInt(delay);
            return Comm.Execute(command,true);
        }
        // Command 61 (48 + 13) with just the 32-bit frequency.
        public virtual int SetFixedFrequency(uint frequency) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 13)));
            command.WriteUInt(frequency);
            return Comm.Execute(command,true);
        }
        // As in SetFrequencyMode(state, mode), only states 0 and 1 add a prefix byte. Other states
        // send the bare four-byte frequency.
        public virtual int SetFixedFrequency(int state, uint frequency) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 13)));
            if (state == 0) 
            { command.WriteByte(2); }
            else 
            {
                if (state == 1) 
                { command.WriteByte(1); }
            }
            ;
            command.WriteUInt(frequency);
            return Comm.Execute(command,true);
        }
        // Asks the user to confirm first. Any answer other than Yes returns 0 without sending
        // anything, the same value a successful reset returns, so the result alone does not show
        // whether the reset happened.
        public virtual int Reset() 
        {
            if ((AEMessageBox.Show("Reset Microprocesser?", VFP.Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)) 
            { return 0; }
            ;
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 18)));
            // Command 66 (48 + 18) carries the single fixed byte 170.
            command.WriteByte(170);
            int ret = Comm.Execute(command,true);
            // OnResetting runs only after a zero status, so listeners are not told about a reset
            // the device did not acknowledge.
            if (ret == 0) 
            { OnResetting(); }
            ;
            return ret;
        }
        // Replaces the base unlock by calling UnlockAdvanced with 4 and raising OnUnlocked only
        // when that returns 0. The status is returned either way.
        public override int Unlock() 
        {
            int ret = UnlockAdvanced(4);
            if (ret == 0) 
            { OnUnlocked(); }
            ;
            return ret;
        }
        // Command 69 (48 + 21): a leading byte 1, then address, rate and interface, four bytes in
        // all.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 21)));
            command.WriteByte(1);
            command.WriteByte(address);
            command.WriteByte(rate);
            command.WriteByte(serialInterface);
            return Comm.Execute(command,true);
        }
        // Command 70 (48 + 22) sends seven bytes from the smallest unit upward: seconds, minutes,
        // hours, day of week, day, month, year. Keep this order, because it fixes where each field
        // sits in the packet.
        public virtual int SetTime(RTC Time) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 22)));
            command.WriteByte(Time.Seconds);
            command.WriteByte(Time.Minutes);
            command.WriteByte(Time.Hours);
            command.WriteByte(Time.DayOfWeek);
            command.WriteByte(Time.Day);
            command.WriteByte(Time.Month);
            command.WriteByte(Time.Year);
            return Comm.Execute(command,true);
        }
        // Command 71 (48 + 23) holds the network settings, each under a leading byte selector.
        // Selector 0 is followed by the address bytes as given, and no length check is made here,
        // so the array's full length is written.
        public virtual int SetIPAddress(byte[] address) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(0);
            command.WriteByteArray(address);
            return Comm.Execute(command,true);
        }
        // Selector 1 of command 71, with the gateway bytes written as given.
        public virtual int SetDefaultGateway(byte[] address) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(1);
            command.WriteByteArray(address);
            return Comm.Execute(command,true);
        }
        // Selector 2 of command 71, with the mask bytes written as given.
        public virtual int SetSubnetMask(byte[] address) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(2);
            command.WriteByteArray(address);
            return Comm.Execute(command,true);
        }
        // Selector 5 of command 71, followed by the flag as WriteBool encodes it.
        public virtual int SetDHCPEnable(bool enabled) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(5);
            command.WriteBool(enabled);
            return Comm.Execute(command,true);
        }
        // Takes no arguments and always sends the same four bytes, 56, 5, 1, 0, under command 71.
        public virtual int SetConfigMode() 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(56);
            command.WriteByte(5);
            command.WriteByte(1);
            command.WriteByte(0);
            return Comm.Execute(command,true);
        }
        // Selector 200 of command 71, followed by the name as WriteString encodes it.
        public virtual int SetDomainName(String name) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(200);
            command.WriteString(name);
            return Comm.Execute(command,true);
        }
        // Selector 202 of command 71, with the DNS address bytes written as given.
        public virtual int SetDNSIPAddress(byte[] address) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(202);
            command.WriteByteArray(address);
            return Comm.Execute(command,true);
        }
        // Selector 203 of command 71 is followed by one 16-bit value, unlike the address
        // selectors, which send raw byte arrays.
        public virtual int SetDNSConfiguration(ushort config) 
        {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 23)));
            command.WriteByte(203);
            command.WriteUShort(config);
            return Comm.Execute(command,true);
        }
        // Command 80 (48 + 32): device byte, channel byte, then a 16-bit value, four bytes in all.
        public virtual int SetDACState(byte device, byte channel, ushort value) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 32)));
            command.WriteByte(device);
            command.WriteByte(channel);
            command.WriteUShort(value);
            return Comm.Execute(command,true);
        }
        // Command 82 (48 + 34). The masked flag is written before the fault code, the reverse of
        // the parameter order, and the device reads them by position.
        public virtual int SetFaultMasked(ushort code, bool masked) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 34)));
            command.WriteBool(masked);
            command.WriteUShort(code);
            return Comm.Execute(command,true);
        }
        // Command 83 (48 + 35) with byte selector 0 for the user card latch. The LED panel setter
        // uses selector 1 on the same command.
        public virtual int SetUserCardOutputLatchData(byte data) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 35)));
            command.WriteByte(0);
            command.WriteByte(data);
            return Comm.Execute(command,true);
        }
        // Selector 1 of command 83, sending one data byte, the same shape as the user card latch.
        public virtual int SetLEDPanelOutputLatchState(byte data) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 35)));
            command.WriteByte(1);
            command.WriteByte(data);
            return Comm.Execute(command,true);
        }
        // Command 87 (48 + 39) picks its operation through SubCommand instead of a leading payload
        // value. Subcommand 1 sends a single zero word.
        public virtual int ResetPerformanceMonitorStatistics() {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 39)));
            command.SubCommand = 1;
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Subcommand 2 writes state, a zero 32-bit field, the address, the offset, a zero word,
        // the value and a final zero word: 2 + 4 + 4 + 2 + 2 + 2 + 2 = 18 bytes. The zero fields
        // keep every real field at a fixed position.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 39)));
            command.SubCommand = 2;
            command.WriteUShort(state);
            command.WriteUInt(0);
            command.WriteUInt(address);
            command.WriteUShort(offset);
            command.WriteUShort(0);
            command.WriteUShort(value);
            command.WriteUShort(0);
            return Comm.Execute(command,true);
        }
        // Subcommand 5 sends destination, the gain as unsigned 16 bits, and the offset as signed
        // 16 bits.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, ushort gain, short offset) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 39)));
            command.SubCommand = 5;
            command.WriteUShort(destination);
            command.WriteUShort(gain);
            command.WriteShort(offset);
            return Comm.Execute(command,true);
        }
        // Subcommand 6 writes the gain with WriteShort, unlike the unsigned gain in subcommand 5,
        // so a negative gain goes out as a signed 16-bit word.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 39)));
            command.SubCommand = 6;
            command.WriteUShort(destination);
            command.WriteShort(gain);
            command.WriteShort(offset);
            return Comm.Execute(command,true);
        }
        // Subcommand 7 uses the same layout as subcommand 6: destination, signed gain, signed
        // offset, six bytes.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset) {
            AEBusCmdData command = new AEBusCmdData(((Byte)(48 + 39)));
            command.SubCommand = 7;
            command.WriteUShort(destination);
            command.WriteShort(gain);
            command.WriteShort(offset);
            return Comm.Execute(command,true);
        }
    }
}
