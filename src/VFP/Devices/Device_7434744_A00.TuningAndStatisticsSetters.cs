/*
 * Sends setting commands to the connected unit for tuning, CEX, Fast DAQ, fast ignition, pulsing
 * edges, model-based tuning, gamma references and statistics. Each method builds a new
 * AEBusCmdData for command 0x76 and sets a sub-command that picks the setting. It appends the
 * payload fields in a fixed order with the typed Write calls, then hands the packet to
 * Comm.Execute and returns that int result unchanged. Several settings share one sub-command and
 * are told apart by a selector word or byte written ahead of the value, so the order of writes
 * inside each method is part of the packet layout. The methods keep no state between calls; the
 * only object they share is Comm.
 */
using System;

using AECommLibrary;

using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Input;
using VFP.Forms.Statistics;
using VFP.Forms.Main.Readout;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    /// <summary>
    /// Plugin Class - Device_7434744_A00 - Plugin Device Class File
    ///
    /// This plugin is configured to PN 7434744 with the Major Revision A and Minor Revision 00.
    /// These parameters are used to create the name, Device_7434744_A00, of this plugin.
    /// </summary>
    internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl, IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2, IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2, IMediumFrequencyInput, ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IMatchControlMode, IMatchFactoryRestoreControl, IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Sends LockMode as the only 16-bit payload word under sub-command 0x10. Nothing here
        // checks its range, so every UInt16 value is sent as given, and the caller gets back the
        // int that Comm.Execute reports.
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            // Every method in this file starts from a new AEBusCmdData for command 0x76, so no
            // payload bytes carry over from an earlier call.
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x10;
            b.WriteUShort(LockMode);

            return Comm.Execute(b, true);
        }

        // Unlike the 16-bit setters around it, the step size is written with WriteUInt from a
        // UInt32, so the payload for sub-command 0x11 is four bytes wide rather than two.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x11;
            b.WriteUInt(stepSize);

            return Comm.Execute(b, true);
        }

        // Writes OutputMode as a single 16-bit word under sub-command 0x14, with no selector in
        // front of it.
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x14;
            b.WriteUShort(OutputMode);

            return Comm.Execute(b, true);
        }

        // This overload sends only the time word under sub-command 0x16. The two-argument overload
        // below puts a selector word in front of the time under the same sub-command, so the two
        // produce payloads of two and four bytes.
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x16;
            b.WriteUShort(time);

            return Comm.Execute(b, true);
        }

        // Maps a caller-side state number to a selector word and sends it ahead of the time value,
        // reusing sub-command 0x16.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x16;

            // The mapping is not in state order: state 0 writes 0x02 and state 1 writes 0x01. Any
            // other value, for example 2 or -1, falls through to 0x03, so an out-of-range state
            // still sends a packet instead of failing.
            if (state == 0)
                b.WriteUShort(0x02);
            else if (state == 1)
                b.WriteUShort(0x01);
            else
                b.WriteUShort(0x03);

            // The time word must come after the selector word, because the payload layout is
            // selector first, then value.
            b.WriteUShort(time);

            return Comm.Execute(b, true);
        }

        // Sends the delay as one 16-bit word under sub-command 0x17. No unit conversion is done
        // here, so the caller must already hold the raw device value.
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x17;
            b.WriteUShort(delay);

            return Comm.Execute(b, true);
        }

        // The frequency goes out as a raw 32-bit value under sub-command 0x1A, with no scaling or
        // bounds check in this method.
        public virtual int SetMediumFrequency(UInt32 frequency)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x1A;
            b.WriteUInt(frequency);

            return Comm.Execute(b, true);
        }

        // Unlike SetMediumFrequency, this frequency is a UInt16 written with WriteUShort, so
        // callers cannot express values above 65535 through this method.
        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x2B;
            b.WriteUShort(frequency);

            return Comm.Execute(b, true);
        }

        // Sends the offset unsigned under sub-command 0x2C. A caller holding a negative offset
        // must convert it to its UInt16 form before calling.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x2C;
            b.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(b, true);
        }

        // The coefficient is an Int16 written with WriteShort, so it keeps its sign. A value such
        // as -5 reaches the packet as a signed 16-bit word, not as a positive number.
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x2D;
            b.WriteShort(coeff);

            return Comm.Execute(b, true);
        }

        // Writes the mode as one 16-bit word under sub-command 0x31.
        public virtual int SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x31;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // Writes the mode as one 16-bit word under sub-command 0x33.
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x33;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // Shares sub-command 0x34 with SetVariableToFixedTuningMode. The only difference in the
        // packet is the fixed leading 0x01 word written here before mode, which gives four bytes
        // against two.
        public virtual int SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x34;
            b.WriteUShort(0x01);
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // Sends mode alone under sub-command 0x34. Because no leading word is written, the payload
        // is the two-byte form of that sub-command.
        public virtual int SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x34;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // The payload mixes widths: one byte for UserReadbackDAC, then a 32-bit time constant,
        // five bytes in all. The byte must be written first to keep that layout.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x35;
            b.WriteByte(UserReadbackDAC);
            b.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(b, true);
        }

        // Packs all dual-pulsing settings into one packet. The common pulse fields come first,
        // then a state-one block and a state-zero block that use identical field layouts.
        public virtual int SetDualPulsingControls(UInt16 pulsingEnabled,
                                                  UInt16 pulsingDutyCycle,
                                                  UInt32 pulsingFrequency,
                                                  UInt32 stateOneSyncDelay,
                                                  UInt32 stateOneSetpoint,
                                                  UInt16 stateOneRegulationMode,
                                                  UInt16 stateOneAutoFreqTuning,
                                                  UInt32 stateOneFixedFreq,
                                                  UInt32 stateOneTuningStartFreq,
                                                  UInt32 stateZeroSyncDelay,
                                                  UInt32 stateZeroSetpoint,
                                                  UInt16 stateZeroRegulationMode,
                                                  UInt16 stateZeroAutoFreqTuning,
                                                  UInt32 stateZeroFixedFreq,
                                                  UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x36;
            // A fixed 0x01 word leads the payload, written through WriteShort, before the caller's
            // fields. With two bytes per short and four per UInt, the payload is 10 bytes of
            // common fields plus two 24-byte state blocks, 58 bytes in total.
            b.WriteShort(0x01);

            // Pulsing Mode
            b.WriteUShort(pulsingEnabled);
            // Pulsing Duty Cycle
            b.WriteUShort(pulsingDutyCycle);
            // Pulsing Frequency - 4 bytes
            b.WriteUInt(pulsingFrequency);

            // State One Sync Delay - 4 bytes
            b.WriteUInt(stateOneSyncDelay);
            // State One Setpoint - 4 bytes
            b.WriteUInt(stateOneSetpoint);
            // State One Regulation Mode
            b.WriteUShort(stateOneRegulationMode);
            // Reserved
            b.WriteUShort(0x00);
            // Reserved
            b.WriteUShort(0x00);
            // State One Auto Frequency Tuning
            b.WriteUShort(stateOneAutoFreqTuning);
            // State One Fixed Frequency - 4 bytes
            b.WriteUInt(stateOneFixedFreq);
            // State One Tuning Start Frequency - 4 bytes
            b.WriteUInt(stateOneTuningStartFreq);

            // State Zero Sync Delay - 4 bytes
            b.WriteUInt(stateZeroSyncDelay);
            // State Zero Setpoint - 4 bytes
            b.WriteUInt(stateZeroSetpoint);
            // State Zero Regulation Mode
            b.WriteUShort(stateZeroRegulationMode);
            // Reserved
            b.WriteUShort(0x00);
            // Reserved
            b.WriteUShort(0x00);
            // State Zero Auto Frequency Tuning
            b.WriteUShort(stateZeroAutoFreqTuning);
            // State Zero Fixed Frequency - 4 bytes
            b.WriteUInt(stateZeroFixedFreq);
            // State Zero Tuning Start Frequency - 4 bytes
            b.WriteUInt(stateZeroTuningStartFreq);

            // Both state blocks travel in this single Execute call, so the state-one and
            // state-zero settings are sent together rather than as separate writes.
            return Comm.Execute(b, true);
        }

        // The four Fast DAQ setters share sub-command 0x37 and differ in their first word: 0x01
        // memory type, 0x02 trigger source, 0x03 trigger position, 0x04 sample rate.
        public virtual int SetFastDAQMemoryType(UInt16 type)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x37;
            b.WriteUShort(0x01);
            b.WriteUShort(type);
            // The trailing zero word gives this 16-bit variant the same six-byte payload as
            // SetFastDAQSampleRate, which writes a 32-bit value after its selector.
            b.WriteUShort(0x00);

            return Comm.Execute(b, true);
        }

        // Selector 0x02, then the source word, then a zero word, for six bytes under sub-command
        // 0x37.
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x37;
            b.WriteUShort(0x02);
            b.WriteUShort(source);
            b.WriteUShort(0x00);

            return Comm.Execute(b, true);
        }

        // Selector 0x03, then the position word, then a zero word. The position is not checked
        // against any capture length here.
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x37;
            b.WriteUShort(0x03);
            b.WriteUShort(position);
            b.WriteUShort(0x00);

            return Comm.Execute(b, true);
        }

        // Selector 0x04 is followed directly by the 32-bit rate. There is no trailing zero word,
        // since the wider value already fills the six bytes.
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x37;
            b.WriteUShort(0x04);
            b.WriteUInt(rate);

            return Comm.Execute(b, true);
        }

        // Combines the three flags into one control word as bits: acquireData sets 0x0001,
        // forceTrigger sets 0x0002 and stopAcquisition sets 0x0004. The flags are not made
        // exclusive, so acquire plus force sends 0x0003, acquire plus stop sends 0x0005, and all
        // false sends 0x0000.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x38;

            UInt16 controls = 0x0000;
            if (acquireData) controls |= 0x0001;
            if (forceTrigger) controls |= 0x0002;
            if (stopAcquisition) controls |= 0x0004;
            b.WriteUShort(controls);

            return Comm.Execute(b, true);
        }

        // The state-one time is written before the state-zero time, which is the reverse of the
        // usual 0 then 1 order. Swapping the arguments at a call site would apply each time to the
        // other state.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x3A;
            b.WriteUShort(state1Time);
            b.WriteUShort(state0Time);
            // A zero word closes the payload after the two times, so it is six bytes long.
            // SetFrequencyEdgeRampTime uses the same layout.
            b.WriteUShort(0x00);

            return Comm.Execute(b, true);
        }

        // Sends the sweep time as one 16-bit word under sub-command 0x3E.
        public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x3E;
            b.WriteUShort(SweepTime);

            return Comm.Execute(b, true);
        }

        // Sends the ramp time as one 16-bit word under sub-command 0x3F.
        public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x3F;
            b.WriteUShort(RampTime);

            return Comm.Execute(b, true);
        }

        // Same layout as SetPowerEdgeRampTime, but under sub-command 0x40: state-one time,
        // state-zero time, then a zero word.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x40;
            b.WriteUShort(state1Time);
            b.WriteUShort(state0Time);
            b.WriteUShort(0x00);

            return Comm.Execute(b, true);
        }

        // Writes the window as a single 16-bit word under sub-command 0x44, with no selector.
        public virtual int SetStatisticsTimeWindow(UInt16 window)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x44;
            b.WriteUShort(window);

            return Comm.Execute(b, true);
        }

        // Sub-command 0x45 carries two thresholds. Selector word 0x01 marks the frequency
        // threshold and 0x02 marks the duty-cycle threshold, each followed by one 16-bit value.
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x45;
            b.WriteUShort(0x01);
            b.WriteUShort(threshold);

            return Comm.Execute(b, true);
        }

        // Selector 0x02 under sub-command 0x45, then the threshold word. This leaves the frequency
        // threshold set by the call above untouched.
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x45;
            b.WriteUShort(0x02);
            b.WriteUShort(threshold);

            return Comm.Execute(b, true);
        }

        // Sends the sample count as one 16-bit word under sub-command 0x47.
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x47;
            b.WriteUShort(count);

            return Comm.Execute(b, true);
        }

        // Sends the low-scale value as one 16-bit word under sub-command 0x48.
        public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x48;
            b.WriteUShort(UserCardLowScale);

            return Comm.Execute(b, true);
        }

        // Sub-command 0x49 is shared with SetStatisticsPulseMaskTime. Here the selector word is
        // 0x0000, which that method never writes (it uses 0x0001 to 0x0004), and mode follows it.
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x49;
            b.WriteUShort(0x00);
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // Builds a selector from both state and mode, then appends the time under sub-command
        // 0x49.
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x49;

            // Four outcomes: state 1 with mode 0 gives 0x0001, state 1 with any other mode gives
            // 0x0003, any other state with mode 0 gives 0x0002, and otherwise 0x0004. For example,
            // state 0 with mode 5 sends 0x0004, and state 7 is treated like state 0.
            if (state == 1)
            {
                if (mode == 0)
                    b.WriteUShort(0x0001);
                else
                    b.WriteUShort(0x0003);
            }
            else
            {
                if (mode == 0)
                    b.WriteUShort(0x0002);
                else
                    b.WriteUShort(0x0004);
            }

            // The time word always follows the selector, so the payload is four bytes whichever
            // branch was taken.
            b.WriteUShort(time);

            return Comm.Execute(b, true);
        }

        // Writes a fixed selector word 0x01 before the rate under sub-command 0x4A, so the payload
        // is four bytes.
        public virtual int SetStatisticsSampleRate(UInt16 rate)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4A;
            b.WriteUShort(0x01);
            b.WriteUShort(rate);

            return Comm.Execute(b, true);
        }

        // Sub-command 0x4B holds two counts: selector 0x01 is used here, and
        // SetStatisticsPulsingSampleCount uses 0x02.
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4B;
            b.WriteUShort(0x01);
            b.WriteUShort(count);

            return Comm.Execute(b, true);
        }

        // Selector 0x02 under sub-command 0x4B, then the count. This is set separately from the
        // count that SetStatisticsSampleCount writes.
        public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4B;
            b.WriteUShort(0x02);
            b.WriteUShort(count);

            return Comm.Execute(b, true);
        }

        // Sub-command 0x4C groups five fast-ignition values by selector: 0x01 start delay, 0x02
        // maximum tuning count, 0x03 tuning step time, 0x04 step minimum, 0x05 step maximum. Each
        // call sends a 16-bit selector plus a 32-bit value, six bytes.
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4C;
            b.WriteUShort(0x01);
            b.WriteUInt(delay);

            return Comm.Execute(b, true);
        }

        // Selector 0x02, then the 32-bit count. Zero is not rejected here.
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4C;
            b.WriteUShort(0x02);
            b.WriteUInt(count);

            return Comm.Execute(b, true);
        }

        // Selector 0x03, then the 32-bit step time. This is separate from the 16-bit
        // SetTuningStepTime under sub-command 0x16.
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4C;
            b.WriteUShort(0x03);
            b.WriteUInt(time);

            return Comm.Execute(b, true);
        }

        // Selector 0x04, then the 32-bit minimum. The minimum and maximum go out in separate
        // calls, so nothing here ensures the minimum is below the maximum.
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4C;
            b.WriteUShort(0x04);
            b.WriteUInt(minimum);

            return Comm.Execute(b, true);
        }

        // Selector 0x05, then the 32-bit maximum. Setting it below an earlier minimum is not
        // caught by this method.
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4C;
            b.WriteUShort(0x05);
            b.WriteUInt(maximum);

            return Comm.Execute(b, true);
        }

        // Writes three 16-bit words in the order minimum, maximum, inflection. They are not
        // compared with each other, so an inflection outside the minimum-maximum span is sent as
        // given.
        public virtual int SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4D;
            b.WriteUShort(minimum);
            b.WriteUShort(maximum);
            b.WriteUShort(inflection);

            return Comm.Execute(b, true);
        }

        // Maps state to a selector before the direction word under sub-command 0x4E.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x4E;

            // State 1 gives 0x0001, state 0 gives 0x0002, and any other value gives 0x0000. This
            // fallback differs from SetTuningStepTime, which sends 0x03 for an unknown state.
            if (state == 1)
                b.WriteUShort(0x0001);
            else if (state == 0)
                b.WriteUShort(0x0002);
            else
                b.WriteUShort(0x0000);

            b.WriteUShort(dir);

            return Comm.Execute(b, true);
        }

        // Sends the mode as one 16-bit word under sub-command 0x51.
        public virtual int SetGammaAverageMaskMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x51;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // A fixed selector word 0x01 comes first, then minimum and maximum as 32-bit values, ten
        // bytes in total. A minimum larger than the maximum is sent without complaint.
        public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x53;
            b.WriteUShort(0x01);
            b.WriteUInt(minimum);
            b.WriteUInt(maximum);

            return Comm.Execute(b, true);
        }

        // Sends the acquisition mode as one 16-bit word under sub-command 0x56.
        public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x56;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }

        // Writes a 16-bit externalReg followed by a 32-bit num, six bytes under sub-command 0x58,
        // in that order.
        public virtual int SetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, UInt32 num)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x58;
            b.WriteUShort(externalReg);
            b.WriteUInt(num);

            return Comm.Execute(b, true);
        }

        // Sub-command 0x59 carries many parameters, each picked by a first byte: 0x00 mode, 0x01
        // reference angle, 0x02 loop coefficient, 0x03 detune angle, 0x04 initial gamma threshold,
        // 0x0A gamma reference point, 0x0B real part, 0x0C imaginary part.
        public virtual int SetModelBasedTuningMode(int state, UInt32 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            // Both the parameter selector and the state marker are single bytes, unlike the 16-bit
            // selectors used elsewhere. With the 32-bit value that follows, each payload is six
            // bytes.
            b.WriteByte(0x00);

            // State 0 writes 0x02, and every other state, including 1 or an out-of-range number,
            // writes 0x00. The same two-way mapping is repeated in each sub-command 0x59 setter
            // below.
            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteUInt(mode);

            return Comm.Execute(b, true);
        }

        // Parameter byte 0x01, the state byte, then the unsigned 32-bit angle.
        public virtual int SetModelBasedReferenceAngle(int state, UInt32 angle)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x01);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteUInt(angle);

            return Comm.Execute(b, true);
        }

        // Parameter byte 0x02, the state byte, then the unsigned 32-bit coefficient.
        public virtual int SetModelBasedLoopCoefficient(int state, UInt32 coefficient)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x02);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteUInt(coefficient);

            return Comm.Execute(b, true);
        }

        // The detune angle is an Int32 written with WriteInt, so negative angles keep their sign.
        // The other angles and thresholds in this group are unsigned.
        public virtual int SetModelBasedDetuneAngle(int state, Int32 angle)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x03);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteInt(angle);

            return Comm.Execute(b, true);
        }

        // Parameter byte 0x04, the state byte, then the unsigned 32-bit threshold.
        public virtual int SetModelBasedInitialGammaThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x04);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteUInt(threshold);

            return Comm.Execute(b, true);
        }

        // Parameter byte 0x0A, the state byte, then the unsigned 32-bit point.
        public virtual int SetGammaReferencePoint(int state, UInt32 point)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x0A);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteUInt(point);

            return Comm.Execute(b, true);
        }

        // The real part is sent signed under parameter byte 0x0B. The imaginary part goes in a
        // separate call, so a full reference needs two commands, and each can fail on its own.
        public virtual int SetGammaReferenceReal(int state, Int32 reference)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x0B);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteInt(reference);

            return Comm.Execute(b, true);
        }

        // Parameter byte 0x0C, the state byte, then the signed imaginary part. It is paired with
        // SetGammaReferenceReal for the other half of the reference.
        public virtual int SetGammaReferenceImaginary(int state, Int32 reference)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x59;
            b.WriteByte(0x0C);

            if (state == 0)
                b.WriteByte(0x02);
            else
                b.WriteByte(0x00);

            b.WriteInt(reference);

            return Comm.Execute(b, true);
        }

        // State 0 writes a 0x0000 word and any other state writes 0x0001, as a signed short,
        // before the time word under sub-command 0x5D.
        public virtual int SetFixedFrequencyRampTime(int state, UInt16 time)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x5D;

            if (state == 0)
                b.WriteShort((Int16)0x00);
            else
                b.WriteShort((Int16)0x01);

            b.WriteUShort(time);

            return Comm.Execute(b, true);
        }

        // Uses the same state mapping as SetFixedFrequencyRampTime (0 gives 0x0000, anything else
        // gives 0x0001), but under sub-command 0x5E, followed by the mask time.
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x5E;

            if (state == 0)
                b.WriteShort((Int16)0x00);
            else
                b.WriteShort((Int16)0x01);

            b.WriteUShort(maskTime);

            return Comm.Execute(b, true);
        }

        // The payload is the state word, stepDirection, detectionThreshold, stepSize, then
        // startFrequency, which is 2 + 2 + 2 + 4 + 4 = 14 bytes. All five fields travel in one
        // command.
        public virtual int SetConfigurableIgnitionParameters(int state,
                                                             UInt16 stepDirection,
                                                             UInt16 detectionThreshold,
                                                             UInt32 stepSize,
                                                             UInt32 startFrequency)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x6F;

            // As in the ramp and mask-time setters, only state 0 maps to 0x0000; 1 and any other
            // value map to 0x0001.
            if (state == 0)
                b.WriteShort((Int16)0x00);
            else
                b.WriteShort((Int16)0x01);

            b.WriteUShort(stepDirection);
            b.WriteUShort(detectionThreshold);
            b.WriteUInt(stepSize);
            b.WriteUInt(startFrequency);

            return Comm.Execute(b, true);
        }

        // Sends the delay mode as one 16-bit word under sub-command 0x70, with no selector and no
        // range check.
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            AEBusCmdData b = new AEBusCmdData(0x76);
            b.SubCommand = (UInt16)0x70;
            b.WriteUShort(mode);

            return Comm.Execute(b, true);
        }
    }
}
