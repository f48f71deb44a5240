/*
 * Builds and sends single write commands to the device for tuning, fast ignition, fast data
 * acquisition, reflected power limits, pulsing, statistics and model-based tuning settings. Each
 * method creates a command with number 0x76 and sets a subcommand byte as (group << 4) | index;
 * for example, (4 << 4) | 0xC gives 0x4C. It then appends fixed-width payload fields in a set
 * order and returns the int result of Comm.Execute(data, true). Many methods share one subcommand
 * and differ only in a leading selector word. The overloads that take a state argument turn that
 * state into a selector value. No fields are read or written here, so each call stands alone and
 * the methods need no call order.
 */
using VFP.Forms.Configuration;
namespace VFP.Devices
{
    using VFP.Forms.DataLogging;
    using VFP.Forms.TuningLog;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.EEPROM;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.Statistics;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.SmithChart;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Logging;
    using VFP.Forms.Monitor;
    using VFP.Forms.AutoRun;
    using VFP.Forms.EasyButton;

    internal partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            // Subcommand 0x14. The payload is the single mode word, 2 bytes long.
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (1 << 4) | 0x4;
            data.WriteUShort(OutputMode);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x16 with no selector, so the payload is just the 2-byte time. Compare the
        // overload that takes a state.
        public virtual int SetTuningStepTime(ushort time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (1 << 4) | 0x6;
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        // Uses the same subcommand 0x16 as the single-argument overload, but puts a selector word
        // before the time, so the payload is 4 bytes. State 0 selects 2 and state 1 selects 1. Any
        // other value, such as -1 or 5, selects 3.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (1 << 4) | 0x6;
            if (state == 0)
            {
                data.WriteUShort(2);
            }
            else if (state == 1)
            {
                data.WriteUShort(1);
            }
            else
            {
                data.WriteUShort(3);
            }
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x17, carrying one 2-byte delay word.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (1 << 4) | 0x7;
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x2B, carrying one 2-byte frequency word.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (2 << 4) | 0xB;
            data.WriteUShort(frequency);
            return Comm.Execute(data, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (2 << 4) | 0xC;
            data.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x2D. The coefficient is written with WriteShort, as a signed 16-bit value,
        // unlike the unsigned words in most other setters here.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (2 << 4) | 0xD;
            data.WriteShort(coeff);
            return Comm.Execute(data, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x3;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Shares subcommand 0x34 with SetFixedToVariableTuningMode. The leading word 0 picks this
        // direction, and the mode word follows it.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x4;
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Same subcommand 0x34 as SetVariableToFixedTuningMode. Here the leading word is 1, and
        // the mode word comes after it.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x4;
            data.WriteUShort(1);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x35. The payload mixes widths: one byte for the DAC selection, then a 4-byte
        // time constant, for 5 bytes in all.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x5;
            data.WriteByte(UserReadbackDAC);
            data.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(data, true);
        }

        // Sends both pulsing states in one subcommand 0x36 frame. Callers must keep the parameter
        // order, because the fields go out in exactly the order written.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
                                                  uint stateOneSyncDelay, uint stateOneSetpoint,
                                                  ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning,
                                                  uint stateOneFixedFreq, uint stateOneTuningStartFreq,
                                                  uint stateZeroSyncDelay, uint stateZeroSetpoint,
                                                  ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning,
                                                  uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x6;
            // Leading selector word 1, written with WriteShort, ahead of the shared pulsing
            // fields: enabled (2), duty cycle (2) and frequency (4). That header is 10 bytes.
            data.WriteShort(1);
            data.WriteUShort(pulsingEnabled);
            data.WriteUShort(pulsingDutyCycle);
            data.WriteUInt(pulsingFrequency);
            data.WriteUInt(stateOneSyncDelay);
            data.WriteUInt(stateOneSetpoint);
            data.WriteUShort(stateOneRegulationMode);
            // After each state's regulation mode come two zero words that match no parameter. They
            // hold the state block at 24 bytes (4+4+2+2+2+2+4+4), so the whole payload is 10 + 24
            // + 24 = 58 bytes.
            data.WriteUShort(0);
            data.WriteUShort(0);
            data.WriteUShort(stateOneAutoFreqTuning);
            data.WriteUInt(stateOneFixedFreq);
            data.WriteUInt(stateOneTuningStartFreq);
            // The state zero block follows the state one block, field for field in the same
            // layout, including the two zero words after its regulation mode.
            data.WriteUInt(stateZeroSyncDelay);
            data.WriteUInt(stateZeroSetpoint);
            data.WriteUShort(stateZeroRegulationMode);
            data.WriteUShort(0);
            data.WriteUShort(0);
            data.WriteUShort(stateZeroAutoFreqTuning);
            data.WriteUInt(stateZeroFixedFreq);
            data.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x37 carries every fast data acquisition setting, picked by the first word: 1
        // memory type, 2 trigger source, 3 trigger position, 4 sample rate.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x7;
            data.WriteUShort(1);
            data.WriteUShort(type);
            // The trailing zero word keeps this payload at three words, 6 bytes, the same size as
            // the threshold and sample-rate forms.
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Selector 2 with a zero in the third word, where SetFastDAQThresholdTriggerSource puts
        // its threshold.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x7;
            data.WriteUShort(2);
            data.WriteUShort(source);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Shares selector 2 with SetFastDAQTriggerSource. The only difference is that the
        // threshold goes in the third word instead of 0.
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x7;
            data.WriteUShort(2);
            data.WriteUShort(source);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x7;
            data.WriteUShort(3);
            data.WriteUShort(position);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Selector 4 followed by a 4-byte rate. The payload is 2 + 4 = 6 bytes, matching the
        // three-word layout of the other 0x37 setters.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x7;
            data.WriteUShort(4);
            data.WriteUInt(rate);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x38 packs three flags into one word. Bit 0 is acquire, bit 1 is force
        // trigger and bit 2 is stop. For example, acquireData and stopAcquisition both true give 1
        // | 4 = 5, and all false sends 0.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0x8;
            ushort subSub = 0;
            if (acquireData == true)
            {
                subSub |= (1 << 0);
            }
            if (forceTrigger == true)
            {
                subSub |= (1 << 1);
            }
            if (stopAcquisition == true)
            {
                subSub |= (1 << 2);
            }
            data.WriteUShort(subSub);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x3A. The state 1 time comes before the state 0 time, followed by a zero
        // padding word, for 6 bytes in all.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0xA;
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // This single-argument form is not virtual and writes no selector. It sends only the
        // 2-byte sweep time on subcommand 0x3E.
        public int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0xE;
            data.WriteUShort(SweepTime);
            return Comm.Execute(data, true);
        }

        // Overload on 0x3E with a selector word. State 0 maps to 0, and every other value,
        // negatives included, maps to 1.
        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0xE;
            if (state == 0)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }
            data.WriteUShort(SweepTime);
            return Comm.Execute(data, true);
        }

        // Non-virtual, and sends only the 2-byte ramp time on subcommand 0x3F with no selector.
        public int SetFastIgnitionRampTime(ushort RampTime)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0xF;
            data.WriteUShort(RampTime);
            return Comm.Execute(data, true);
        }

        // State 0 writes selector 0 and any other state writes 1, ahead of the 2-byte ramp time on
        // subcommand 0x3F.
        public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (3 << 4) | 0xF;
            if (state == 0)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }
            data.WriteUShort(RampTime);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x40 uses the same layout as SetPowerEdgeRampTime: state 1 time, state 0
        // time, then a zero padding word.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x0;
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x42 groups the reflected power settings by leading selector: 2 fault
        // threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 and 7 count
        // resets. The thresholds are 2-byte words.
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(2);
            data.WriteUShort(FaultThreshold);
            return Comm.Execute(data, true);
        }

        // Selector 3. The timeout is a 4-byte value, so this payload is 6 bytes where the
        // threshold forms are 4.
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(3);
            data.WriteUInt(FaultTimeout);
            return Comm.Execute(data, true);
        }

        // Selector 4 followed by the 4-byte value passed in, on the same 0x42 subcommand.
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(4);
            data.WriteUInt(FaultTimeout);
            return Comm.Execute(data, true);
        }

        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(5);
            data.WriteUShort(WarningThreshold);
            return Comm.Execute(data, true);
        }

        // Selector 6 with a zero data word. The reset carries no value but keeps the two-word
        // layout of the threshold setters.
        public virtual int ResetReflectedWarningCount()
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(6);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Selector 7, again followed by a zero word as the placeholder value.
        public virtual int ResetReflectedFaultCount()
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x2;
            data.WriteUShort(7);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x3;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x45. Selector 1 chooses the frequency threshold, and selector 2 in
        // SetPulseDutyCycleWarningThreshold chooses the duty-cycle threshold.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x5;
            data.WriteUShort(1);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x5;
            data.WriteUShort(2);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x47, carrying one 2-byte count word.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x7;
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x8;
            data.WriteUShort(UserCardLowScale);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x49 uses selector 0 for the mask mode. Selectors 1 to 4 are used by
        // SetStatisticsPulseMaskTime.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x9;
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Picks the 0x49 selector from state and mode together. State 1 gives 1 when mode is 0 and
        // 3 otherwise. Any other state gives 2 when mode is 0 and 4 otherwise. For example, state
        // 0 with mode 1 sends 4, and state 7 with mode 0 sends 2, since every state but 1 takes
        // the second branch.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0x9;
            if (state == 1)
            {
                if (mode == 0)
                {
                    data.WriteUShort(1);
                }
                else
                {
                    data.WriteUShort(3);
                }
            }
            else
            {
                if (mode == 0)
                {
                    data.WriteUShort(2);
                }
                else
                {
                    data.WriteUShort(4);
                }
            }
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x4A with selector 1, then the rate word.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xA;
            data.WriteUShort(1);
            data.WriteUShort(rate);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x4B. Selector 1 sets the general sample count, and selector 2 in
        // SetStatisticsPulsingSampleCount sets the pulsing count.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xB;
            data.WriteUShort(1);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xB;
            data.WriteUShort(2);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x4C holds the fast ignition settings by selector: 1 and 6 start delay, 2 max
        // tuning count, 3 and 7 step time, 4 step minimum, 5 step maximum. Each one carries a
        // 4-byte value. This form always uses selector 1, the same as the state overload with a
        // nonzero state.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            data.WriteUShort(1);
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        // State 0 uses selector 6, and any other state uses selector 1, so this overload with
        // state 1 sends the same bytes as SetFastIgnitionStartDelay(delay).
        public virtual int SetFastIgnitionStartDelay(int state, uint delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            if (state == 0)
            {
                data.WriteUShort(6);
            }
            else
            {
                data.WriteUShort(1);
            }
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        // Selector 2 followed by the 4-byte count.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            data.WriteUShort(2);
            data.WriteUInt(count);
            return Comm.Execute(data, true);
        }

        // Always uses selector 3, which the state overload also sends for any state other than 0.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            data.WriteUShort(3);
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        // State 0 uses selector 7, and every other state uses selector 3. The step time follows as
        // 4 bytes.
        public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            if (state == 0)
            {
                data.WriteUShort(7);
            }
            else
            {
                data.WriteUShort(3);
            }
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        // Selectors 4 and 5, used here and in SetFastIgnitionStepMaximum, take no state, so one
        // pair of bounds serves both states.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            data.WriteUShort(4);
            data.WriteUInt(minimum);
            return Comm.Execute(data, true);
        }

        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xC;
            data.WriteUShort(5);
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x4D sends three 2-byte words in the order minimum, maximum, inflection.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xD;
            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x4E. The selector order differs from the tuning step time overload: state 1
        // gives 1, state 0 gives 2, and any other value gives 0. The direction word follows the
        // selector.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (4 << 4) | 0xE;
            if (state == 1)
            {
                data.WriteUShort(1);
            }
            else if (state == 0)
            {
                data.WriteUShort(2);
            }
            else
            {
                data.WriteUShort(0);
            }
            data.WriteUShort(dir);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x51, carrying one 2-byte mode word.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x1;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x53. Selector 1 is followed by the 4-byte minimum and then the 4-byte
        // maximum, for 10 bytes. The values are sent as given, with no check that minimum is at
        // most maximum.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x3;
            data.WriteUShort(1);
            data.WriteUInt(minimum);
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x56, carrying one 2-byte mode word.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x6;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x57. Selector 0 sets the boost time, and selector 1 in SetPulseBoostVoltage
        // sets the boost voltage.
        public virtual int SetPulseBoostTime(ushort time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x7;
            data.WriteUShort(0);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseBoostVoltage(ushort voltage)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x7;
            data.WriteUShort(1);
            data.WriteUShort(voltage);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x58. A 2-byte register word is followed by a 4-byte count, for 6 bytes.
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x8;
            data.WriteUShort(externalReg);
            data.WriteUInt(num);
            return Comm.Execute(data, true);
        }

        // Subcommand 0x59 uses single bytes, not words, for its header. The first byte picks the
        // parameter: 0 mode, 1 reference angle, 2 loop coefficient. The second byte is 0x2 for
        // state 0 and 0x0 for any other state. A 4-byte value follows, for 6 bytes in all.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x9;
            data.WriteByte(0);
            if (state == 0)
            {
                data.WriteByte(0x2);
            }
            else
            {
                data.WriteByte(0x0);
            }
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        // Same 0x59 layout with parameter byte 1. A state of 0 sends 0x2, and any other state
        // sends 0x0.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x9;
            data.WriteByte(1);
            if (state == 0)
            {
                data.WriteByte(0x2);
            }
            else
            {
                data.WriteByte(0x0);
            }
            data.WriteUInt(angle);
            return Comm.Execute(data, true);
        }

        // Parameter byte 2 on 0x59, with the same state-to-byte mapping as the mode and angle
        // setters.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
            data.SubCommand = (5 << 4) | 0x9;
            data.WriteByte(2);
            if (state == 0)
            {
                data.WriteByte(0x2);
            }
            else
            {
                data.WriteByte(0x0);
            }
            data.WriteUInt(coefficient);
            return Comm.Execute(data, true);
        }
    }
}
