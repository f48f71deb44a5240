/*
 * Builds and sends write commands to the device. Every method creates a command-118 AEBusCmdData,
 * sets a sub-command that picks the setting, appends its payload fields in a fixed order, and
 * passes the frame to Comm.Execute, returning that call's integer result unchanged. No state is
 * kept between calls and no method checks its arguments, so each value goes out exactly as given.
 * Several settings share one sub-command and are told apart by a leading selector field; the
 * methods that take an int state turn it into such a selector. Related settings, such as the
 * fast-ignition, FastDAQ, statistics and model-based parameters, each travel in their own frame,
 * so changing several of them takes one call per value.
 */
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.SmithChart;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
    partial class Device_7434715_A00 : AEDevice, Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Sub-command 23 carries the delay as its only field. Like the other single-value setters
        // here, the delay is passed on without a range check, so any value from 0 to 65535 is
        // handed to Comm.Execute.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 23;

            data.WriteUShort(delay);

            return Comm.Execute(data);
        }

        // Sub-command 43 carries one unsigned 16-bit field, and this method applies no scaling or
        // unit conversion to the frequency.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 43;

            data.WriteUShort(frequency);

            return Comm.Execute(data);
        }

        // Sub-command 44 takes one unsigned 16-bit field. The ushort parameter already limits the
        // offset to 0–65535, so any wider value must be reduced by the caller.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 44;

            data.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(data);
        }

        // Unlike its neighbours, this setter writes a signed short, so the coefficient ranges from
        // -32768 to 32767 and callers pass negative values directly.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 45;

            data.WriteShort(coeff);

            return Comm.Execute(data);
        }

        // Sub-command 49 takes one 16-bit mode field, with no check that the mode is one the
        // device accepts.
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 49;

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // Sub-command 51 takes one 16-bit mode field, sent as given.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 51;

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // This method shares sub-command 52 with SetVariableToFixedTuningMode but puts a 1 before
        // the mode, giving a four-byte payload. The other method sends the mode alone in two
        // bytes, so the two requests differ only in this leading field and their length.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 52;

            data.WriteUShort(1);
            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // This sends the mode with no leading selector on sub-command 52;
        // SetFixedToVariableTuningMode builds the prefixed form on the same sub-command.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 52;

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // The payload is a one-byte DAC selector followed by a 32-bit time constant, five bytes by
        // field width. The byte must come before the uint for the fields to line up.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 53;

            data.WriteByte(UserReadbackDAC);
            data.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(data);
        }

        // All dual-pulsing controls go in one sub-command 54 frame: a leading 2, then the shared
        // enable, duty cycle and pulse frequency, then a state 1 block and a state 0 block. Each
        // state block holds sync delay, setpoint, regulation mode, two words always sent as zero,
        // the auto-tuning flag, fixed frequency and tuning start frequency. Only the state 0 block
        // ends with a max on-time. By field width that is 10 header bytes, 24 for state 1 and 28
        // for state 0, 62 bytes in all.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled,
            ushort pulsingDutyCycle, uint pulsingFrequency, uint state1SyncDelay,
            uint state1Setpoint, ushort state1RegulationMode,
            ushort state1AutoFreqTuning, uint state1FixedFreq, uint state1TuningStartFreq,
            uint state0SyncDelay, uint state0Setpoint, ushort state0RegulationMode,
            ushort state0AutoFreqTuning, uint state0FixedFreq, uint state0TuningStartFreq, uint state0MaxOnTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 54;

            // This is written with WriteShort while the other fields use unsigned writers; the
            // value 2 has the same 16-bit pattern either way.
            data.WriteShort(2);
            data.WriteUShort(pulsingEnabled);
            data.WriteUShort(pulsingDutyCycle);
            data.WriteUInt(pulsingFrequency);

            data.WriteUInt(state1SyncDelay);
            data.WriteUInt(state1Setpoint);
            data.WriteUShort(state1RegulationMode);
            // These two constant-zero words hold fixed places in the layout. Dropping them would
            // move the auto-tuning flag and both frequencies four bytes earlier and misalign the
            // whole state 0 block that follows.
            data.WriteUShort(0);
            data.WriteUShort(0);
            data.WriteUShort(state1AutoFreqTuning);
            data.WriteUInt(state1FixedFreq);
            data.WriteUInt(state1TuningStartFreq);

            data.WriteUInt(state0SyncDelay);
            data.WriteUInt(state0Setpoint);
            data.WriteUShort(state0RegulationMode);
            // These are the same two fixed zero words as in the state 1 block, so the two blocks
            // match field for field up to the max on-time.
            data.WriteUShort(0);
            data.WriteUShort(0);
            data.WriteUShort(state0AutoFreqTuning);
            data.WriteUInt(state0FixedFreq);
            data.WriteUInt(state0TuningStartFreq);
            // Only state 0 has a max on-time, so this field closes the frame and has no state 1
            // counterpart.
            data.WriteUInt(state0MaxOnTime);

            return Comm.Execute(data);
        }
        // Sub-command 55 is shared by four FastDAQ setters that lead with a selector: 1 for memory
        // type, 2 for trigger source, 3 for trigger position and 4 for sample rate. The 16-bit
        // settings add a trailing zero word so that every form has a six-byte payload: 2+2+2 here
        // against 2+4 for the sample rate.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;

            data.WriteUShort(1);
            data.WriteUShort(type);
            // This trailing zero word brings the payload to the same six bytes as the sample-rate
            // form.
            data.WriteUShort(0);

            return Comm.Execute(data);
        }

        // Selector 2 of sub-command 55 sends the trigger source, followed by the same trailing
        // zero word as the memory-type form.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;

            data.WriteUShort(2);
            data.WriteUShort(source);
            data.WriteUShort(0);

            return Comm.Execute(data);
        }

        // Selector 3 of sub-command 55 sends the trigger position, again padded with a zero word
        // to six bytes.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;

            data.WriteUShort(3);
            data.WriteUShort(position);
            data.WriteUShort(0);

            return Comm.Execute(data);
        }

        // Selector 4 is followed by a full 32-bit rate with no padding, because 2+4 bytes already
        // matches the other three forms.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;

            data.WriteUShort(4);
            data.WriteUInt(rate);

            return Comm.Execute(data);
        }

        // The three flags are folded into one bit mask on sub-command 56: bit 0 for acquire, bit 1
        // for force trigger, bit 2 for stop. For example, acquireData and forceTrigger true with
        // stopAcquisition false give 1|2 = 3, and all false sends 0. The flags are not treated as
        // exclusive, so asking to acquire and stop together sends 1|4 = 5.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 56;
            ushort control = 0;

            if (acquireData)
            { control |= 1; }
            if (forceTrigger)
            { control |= 2; }
            if (stopAcquisition)
            { control |= 4; }

            data.WriteUShort(control);

            return Comm.Execute(data);
        }

        // The three ramp times go in state 1, state 0, off-state order on sub-command 58. The
        // payload has no field tags, so swapped arguments would apply each time to the wrong
        // state.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 58;

            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(offStateTime);

            return Comm.Execute(data);
        }

        // Only the sweep time is sent, with no state selector. The overload below adds a selector
        // in front, so the two forms differ in payload length: two bytes here, four there.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 62;

            data.WriteUShort(SweepTime);

            return Comm.Execute(data);
        }

        // Any nonzero state, including a negative one, maps to selector 1, and only exactly 0
        // gives selector 0. State 2 and state 1 therefore send identical frames.
        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 62;

            if (state == 0)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }

            data.WriteUShort(SweepTime);

            return Comm.Execute(data);
        }

        // The ramp time is sent alone on sub-command 63, without the state selector that the
        // overload below adds.
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 63;

            data.WriteUShort(RampTime);

            return Comm.Execute(data);
        }

        // This uses the same mapping as the sweep-time overload, 0 for state 0 and 1 for any other
        // state, followed by the ramp time.
        public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 63;

            if (state == 0)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }

            data.WriteUShort(RampTime);

            return Comm.Execute(data);
        }

        // Only two edge times are sent, state 1 then state 0. The third word is a constant zero,
        // so the payload has the same three-word shape as SetPowerEdgeRampTime, which fills that
        // slot with an off-state time.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 64;

            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0); // pad bytes

            return Comm.Execute(data);
        }

        // Sub-command 68 carries the statistics time window as one 16-bit field with no selector.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 68;
            data.WriteUShort(window);

            return Comm.Execute(data);
        }

        // Sub-command 69 uses selector 1 for the pulse-frequency warning threshold and selector 2
        // for the duty-cycle threshold. Each call sets only one of them.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 69;
            data.WriteUShort(1);
            data.WriteUShort(threshold);

            return Comm.Execute(data);
        }

        // Selector 2 of sub-command 69 sets the duty-cycle threshold; the frequency threshold is
        // left to the call above.
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 69;
            data.WriteUShort(2);
            data.WriteUShort(threshold);

            return Comm.Execute(data);
        }

        // Sub-command 71 carries the sample count as one 16-bit field, so counts above 65535
        // cannot be expressed.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 71;
            data.WriteUShort(count);

            return Comm.Execute(data);
        }

        // Sub-command 72 carries the low-scale value as one 16-bit field, sent unchanged.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 72;

            data.WriteUShort(UserCardLowScale);

            return Comm.Execute(data);
        }

        // Sub-command 73 uses selector 0 for the mask mode. SetStatisticsPulseMaskTime uses
        // selectors 1 and 2 on the same sub-command for the time.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 73;
            data.WriteUShort(0);
            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // The test here is state == 1, not state == 0 as in the other state setters. State 1 gives
        // selector 1 and every other value, including 0, gives selector 2, so state 0 and state 2
        // send the same frame.
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 73;
            if (state == 1)
            {
                data.WriteUShort(1);
            }
            else
            {
                data.WriteUShort(2);
            }
            data.WriteUShort(time);

            return Comm.Execute(data);
        }

        // Sub-command 74 sends selector 1 followed by the rate; no other selector for this
        // sub-command is built in this file.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 74;
            data.WriteUShort(1);
            data.WriteUShort(rate);

            return Comm.Execute(data);
        }

        // Sub-command 75 uses selector 1 for the general sample count and selector 2 for the
        // pulsing sample count.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 75;
            data.WriteUShort(1);
            data.WriteUShort(count);

            return Comm.Execute(data);
        }

        // Selector 2 of sub-command 75 sets the pulsing count, leaving the general count from
        // selector 1 to the call above.
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 75;
            data.WriteUShort(2);
            data.WriteUShort(count);

            return Comm.Execute(data);
        }

        // Sub-command 76 carries fast-ignition parameters behind a selector: 1 start delay, 2 max
        // tuning count, 3 tuning step time, 4 step minimum, 5 step maximum, and 6 and 7 for the
        // state 0 start delay and step time. This overload always uses selector 1, the same frame
        // the state overload builds for any nonzero state.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            data.WriteUShort(1);
            data.WriteUInt(delay);

            return Comm.Execute(data);
        }

        // State 0 maps to selector 6 and any other state to 1, so here the state 0 code is not
        // zero. For example, a delay of 500 for state 0 sends selector 6 and then 500 as a 32-bit
        // value.
        public virtual int SetFastIgnitionStartDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            if (state == 0)
            {
                data.WriteUShort(6);
            }
            else
            {
                data.WriteUShort(1);
            }

            data.WriteUInt(delay);

            return Comm.Execute(data);
        }


        // Selector 2 of sub-command 76. No state form of this setting exists in this file, so the
        // count is sent without a state distinction.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            data.WriteUShort(2);
            data.WriteUInt(count);

            return Comm.Execute(data);
        }

        // This always uses selector 3, which matches the frame the state overload builds for a
        // nonzero state.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            data.WriteUShort(3);
            data.WriteUInt(time);

            return Comm.Execute(data);
        }

        // State 0 maps to selector 7 and every other state to 3, mirroring the 6/1 split used for
        // the start delay.
        public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            if (state == 0)
            {
                data.WriteUShort(7);
            }
            else
            {
                data.WriteUShort(3);
            }

            data.WriteUInt(time);

            return Comm.Execute(data);
        }


        // Selector 4 of sub-command 76 sends the step minimum as a 32-bit value, with no state
        // form.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            data.WriteUShort(4);
            data.WriteUInt(minimum);

            return Comm.Execute(data);
        }

        // Selector 5 sends the step maximum. Each bound goes in its own frame, so nothing here
        // checks that the maximum is not below the minimum sent through selector 4.
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;

            data.WriteUShort(5);
            data.WriteUInt(maximum);

            return Comm.Execute(data);
        }

        // The three delays go in minimum, maximum, inflection order on sub-command 77, with no
        // check that the inflection lies between the other two.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 77;

            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);

            return Comm.Execute(data);
        }

        // Sub-command 81 carries the gamma average mask mode as a single 16-bit field.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 81;

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // Sub-command 86 carries the acquisition mode as a single 16-bit field.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 86;

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // Sub-command 89 frames hold a one-byte parameter index, a one-byte state code and a
        // 32-bit value. Index 0 is the tuning mode. The state code is 2 for state 0 and 0 for any
        // other state, the reverse of the 0/1 mapping in the other state setters. For example,
        // state 1 with mode 3 sends bytes 0 and 0, then 3 as a uint.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(0);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(mode);

            return Comm.Execute(data);
        }

        // Index 1 on sub-command 89, with the same state-code rule: 2 for state 0, otherwise 0.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(1);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(angle);

            return Comm.Execute(data);
        }

        // Index 2, using the same two-byte header followed by an unsigned 32-bit coefficient.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(2);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(coefficient);

            return Comm.Execute(data);
        }

        // Index 3. Unlike the unsigned model-based values, the detune angle is written as a signed
        // 32-bit int, so negative angles pass through.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(3);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(angle);

            return Comm.Execute(data);
        }

        // Index 4, sending the initial gamma threshold as an unsigned 32-bit value after the usual
        // state code.
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(4);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(threshold);

            return Comm.Execute(data);
        }

        // Index 10. Indexes 5 to 9 are not set by any method in this file.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(10);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(point);

            return Comm.Execute(data);
        }

        // Index 11, written signed like the detune angle, so the real part can be negative.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(11);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(reference);

            return Comm.Execute(data);
        }

        // Index 12. Each call sends only one component, so setting a full gamma reference takes
        // this call and SetGammaReferenceReal.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(12);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(reference);

            return Comm.Execute(data);
        }

        // Sub-command 93 writes the state selector with WriteShort, 0 for state 0 and 1 for any
        // other state, followed by the ramp time.
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 93;

            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }

            data.WriteUShort(time);

            return Comm.Execute(data);
        }

        // Sub-command 94 uses the same 0/1 state selector as the fixed-frequency ramp time,
        // followed by the mask time.
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 94;

            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }

            data.WriteUShort(maskTime);

            return Comm.Execute(data);
        }



        // Sub-command 111 sends a whole ignition configuration for one state at once. After the
        // 0/1 state selector come step direction and detection threshold as 16-bit fields, then
        // step size and start frequency as 32-bit fields, 14 bytes by field width.
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 111;

            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }

            data.WriteUShort(stepDirection);
            data.WriteUShort(detectionThreshold);
            data.WriteUInt(stepSize);
            data.WriteUInt(startFrequency);

            return Comm.Execute(data);
        }

        // Sub-command 117 sends selector 1 followed by the mask time.
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 117;
            data.WriteUShort(1);
            data.WriteUShort(time);

            return Comm.Execute(data);
        }

        // Sub-command 126 carries the pulsing ramp time as a single 16-bit field with no state
        // selector.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 126;

            data.WriteUShort(time);

            return Comm.Execute(data);
        }

        // Frequency and duty go on sub-command 127 with no selector, so both are carried in a
        // single call. The tenths form below adds a leading 2 on the same sub-command, making that
        // payload eight bytes against six here.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 127;

            data.WriteUInt(frequency);
            data.WriteUShort(duty);

            return Comm.Execute(data);
        }

        // The leading 2 is followed by the same 32-bit frequency and 16-bit duty fields as the
        // plain combo, so the two forms differ only in this prefix.
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 127;
            data.WriteUShort(2);
            data.WriteUInt(frequency);
            data.WriteUShort(duty);

            return Comm.Execute(data);
        }

        // Sub-command 136 sends 0 for state 0 and 1 for any other state, followed by the mode.
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 136;

            if (state == 0)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }

            data.WriteUShort(mode);

            return Comm.Execute(data);
        }

        // Sub-command 138 carries the enable value as a full 16-bit field, not a bool, so any
        // value the caller passes is sent unchanged.
        public virtual int SetContinuousSweepEnabled(ushort enabled)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 138;

            data.WriteUShort(enabled);

            return Comm.Execute(data);
        }
    }
}
