/*
 * Builds and sends the device's tuning, FastDAQ, pulsing, ignition and statistics settings over
 * the AE bus. Each method creates a new AEBusCmdData for command 118 (written elsewhere in the
 * file as hex 0x76, the same value), sets a subcommand, appends its parameters in a fixed order,
 * and passes the frame to Comm.Execute, returning that int result unchanged. Several settings
 * share one subcommand and are told apart by a leading selector word. State-aware overloads turn a
 * pulsing state number into a mask word written ahead of the value. Nothing is stored between
 * calls, and the code here imposes no order on them.
 */
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork,
        IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IRealTimeClock, IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom,
        IArcStatus, ICexControl, IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IUserReadbackFilterConfig,
        IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IIMDControl, IDeviceConfig,
        ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit,
        IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor,
        IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, 
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region ---- Constructors / Destructor ----
        #endregion
        #region ---- Interfaces / Virtuals ----
        #region ---- Sys3Dev10_Config ----
        // Sends subcommand 0x0002 with the maximum as one unsigned 32-bit field. Like every setter
        // here, it returns whatever Comm.Execute reports and does not check or range-limit the
        // value first.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0002;
            wData.WriteUInt(max);
            return Comm.Execute(wData, true);
        }

        // Step-up and step-down gains use neighbouring subcommands 0x0003 and 0x0004 with the same
        // one-ushort payload. Setting both means two separate Execute calls.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0003;           
            wData.WriteUShort(gain);
            return Comm.Execute(wData, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0004;            
            wData.WriteUShort(gain);
            return Comm.Execute(wData, true);
        }

        // Overload without a state: only the threshold is written, with no state mask word ahead
        // of it. This gives a shorter payload than the state-aware overload below, which uses the
        // same subcommand 0x0006.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0006;
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }
        // The state is encoded as a mask word before the threshold: 0 gives 0b10, 1 gives 0b01,
        // and any other value, such as 2 or -1, gives 0b11 ("Both"). For example, state 1 with
        // threshold 500 sends the words 0b01, 500.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0006;     
            if(state == 0)
            {
                wData.WriteUShort(0b10); //State 0
            }
            else if(state == 1)
            {
                wData.WriteUShort(0b01); //State 1
            }
            else
            {
                wData.WriteUShort(0b11); //Both
            }
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }
        // Low-threshold counterpart on subcommand 0x0007. It mirrors SetGammaThresholdHigh: a bare
        // threshold here, or a mask word plus threshold in the overload below.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0007;
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }

        // Uses the same state-to-mask mapping as the high-threshold overload. Only exactly 0 or 1
        // picks a single state; every other int, including negatives, falls through to 0b11.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0007;
            if (state == 0)
            {
                wData.WriteUShort(0b10); //State 0
            }
            else if (state == 1)
            {
                wData.WriteUShort(0b01); //State 1
            }
            else
            {
                wData.WriteUShort(0b11); //Both
            }
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }

        // Plain tuning-count form on subcommand 0x0008: a single ushort payload.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0008;
            wData.WriteUShort(count);
            return Comm.Execute(wData, true);
        }

        // Shares subcommand 0x0008 with SetMaxTuningCount but appends a signed 16-bit 1 after the
        // count. That trailing field is the only difference between the two payloads.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0008;
            wData.WriteUShort(count);
            wData.WriteShort(1);
            return Comm.Execute(wData, true);
        }
        
        // Ignition mode and the CEX lock mode below are each a single ushort on their own
        // subcommands, 0x000F and 0x0010. The mode numbers pass through without any mapping.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x000F;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0010;
            wData.WriteUShort(LockMode);
            return Comm.Execute(wData, true);
        }

        // The scan step size is written as an unsigned 32-bit field, unlike most single-value
        // setters here, which write a ushort.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0011;
            wData.WriteUInt(stepSize);
            return Comm.Execute(wData, true);
        }

        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0014;
            wData.WriteUShort(OutputMode);
            return Comm.Execute(wData, true);
        }

        // Sets the gamma threshold mode (subcommand 0x0015) separately from the threshold values
        // sent on 0x0006 and 0x0007. Each is its own command.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0015;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Stateless tuning step time: only the time word is sent on subcommand 0x0016.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0016;
            wData.WriteUShort(time);
            return Comm.Execute(wData, true);
        }

        // Same mask encoding as the gamma threshold overloads: state 0 gives 0b10, state 1 gives
        // 0b01, and anything else gives 0b11 for both states. The time follows the mask. For
        // example, state 0 with time 20 sends 0b10, 20.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0016;
            if (state == 0)
            {
                wData.WriteUShort(0b10); //State 0
            }
            else if (state == 1)
            {
                wData.WriteUShort(0b01); //State 1
            }
            else
            {
                wData.WriteUShort(0b11); //Both
            }

            wData.WriteUShort(time);
            return Comm.Execute(wData, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0017;
            wData.WriteUShort(delay);
            return Comm.Execute(wData, true);
        }
        
        // The IMD filter frequency, output phase offset and user power correction coefficient
        // (0x002B to 0x002D) each carry one 16-bit value. Only the coefficient is written signed,
        // so negative corrections keep their sign.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x002B;
            wData.WriteUShort(frequency);
            return Comm.Execute(wData, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x002C;
            wData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(wData, true);
        }

        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x002D;
            wData.WriteShort(coeff);
            return Comm.Execute(wData, true);
        }

        // User limit memory mode (0x0031) and fixed frequency memory mode (0x0033) are separate
        // single-word settings.
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0031;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0033;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Shares subcommand 0x0034 with SetVariableToFixedTuningMode. This method writes a leading
        // word of 0x01 before the mode, while the other writes the mode alone, so the payloads
        // differ in length and in their first word.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0034;
            wData.WriteUShort(0x01);
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Sends only the mode on subcommand 0x0034, with no leading selector word; compare
        // SetFixedToVariableTuningMode above.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0034;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Mixed-width payload: a single byte for the readback DAC selection followed by an
        // unsigned 32-bit time constant.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0035;
            wData.WriteByte(UserReadbackDAC);
            wData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(wData, true);
        }

        // Sends the whole dual-pulsing setup in one frame on subcommand 0x0036. The order is a
        // leading signed 1, the shared pulsing fields (enable, duty cycle, frequency), the state
        // one block, and then the state zero block. The parameter list follows this order, so
        // reordering arguments or writes would shift every later field.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
            uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning,
            uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay,
            uint stateZeroSetpoint, ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning,
            uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0036;
            // Leading signed 16-bit 1 written before the pulsing fields.
            wData.WriteShort(1);

            wData.WriteUShort(pulsingEnabled);
            wData.WriteUShort(pulsingDutyCycle);
            wData.WriteUInt(pulsingFrequency);

            // State one block: sync delay, setpoint, regulation mode, two zero words, then
            // auto-tuning flag, fixed frequency and tuning start frequency. The state zero block
            // below repeats this exact layout.
            wData.WriteUInt(stateOneSyncDelay);
            wData.WriteUInt(stateOneSetpoint);
            wData.WriteUShort(stateOneRegulationMode);
            // These two zero words have no matching parameter. They keep the block's layout, so
            // the auto-tuning field lands after them.
            wData.WriteUShort(0);
            wData.WriteUShort(0);

            wData.WriteUShort(stateOneAutoFreqTuning);
            wData.WriteUInt(stateOneFixedFreq);
            wData.WriteUInt(stateOneTuningStartFreq);

            // State zero block, laid out the same way as state one, including the two zero words
            // after the regulation mode.
            wData.WriteUInt(stateZeroSyncDelay);
            wData.WriteUInt(stateZeroSetpoint);
            wData.WriteUShort(stateZeroRegulationMode);
            wData.WriteUShort(0);
            wData.WriteUShort(0);

            wData.WriteUShort(stateZeroAutoFreqTuning);
            wData.WriteUInt(stateZeroFixedFreq);
            wData.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(wData, true);
        }

        // FastDAQ settings share subcommand 0x0037 and start with a selector word: 1 is memory
        // type, 2 is trigger source, 3 is trigger position and 4 is sample rate. Selectors 1 to 3
        // are followed by a value word and a trailing word, which is zero here.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0037;
            wData.WriteUShort(1);
            wData.WriteUShort(type);
            wData.WriteUShort(0);
            return Comm.Execute(wData, true);
        }

        // Selector 2 with the threshold word set to 0. This is the same frame
        // SetFastDAQThresholdTriggerSource would send with a threshold of 0.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0037;
            wData.WriteUShort(2);
            wData.WriteUShort(source);
            wData.WriteUShort(0);
            return Comm.Execute(wData, true);
        }

        // Uses selector 2 like SetFastDAQTriggerSource, but fills the third word with the
        // threshold instead of zero.
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0037;
            wData.WriteUShort(2);
            wData.WriteUShort(source);
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0037;
            wData.WriteUShort(3);
            wData.WriteUShort(position);
            wData.WriteUShort(0);
            return Comm.Execute(wData, true);
        }

        // Selector 4 is followed by an unsigned 32-bit rate instead of a value word plus a zero
        // word, so this frame does not end in a padding word.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0037;
            wData.WriteUShort(4);
            wData.WriteUInt(rate);
            return Comm.Execute(wData, true);
        }

        // Packs the three flags into one control word on subcommand 0x0038: acquire is bit 0x0001,
        // force trigger is 0x0002 and stop is 0x0004. For example, acquireData and stopAcquisition
        // set with no forced trigger gives 0x0005. All false sends 0.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0038;
            ushort val = 0;
            if (acquireData) val |= 0x0001;
            if (forceTrigger) val |= 0x0002;
            if (stopAcquisition) val |= 0x0004;

            wData.WriteUShort(val);
            return Comm.Execute(wData, true);
        }

        // Writes three ramp times in a fixed order: state 1, state 0, then off state. Swapping
        // arguments sends each time to the wrong state.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x003A;
            wData.WriteUShort(state1Time);
            wData.WriteUShort(state0Time);
            wData.WriteUShort(offStateTime);
            return Comm.Execute(wData, true);
        }

        // Fast ignition sweep time (0x003E) and ramp time (0x003F) are single ushort settings on
        // separate subcommands. They are distinct from the selector-based fast ignition settings
        // on 0x4C.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x003E;
            wData.WriteUShort(SweepTime);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x003F;
            wData.WriteUShort(RampTime);
            return Comm.Execute(wData, true);
        }

        // Same shape as the power edge ramp, but the third word is always 0 because there is no
        // off-state time parameter. State 1 is written before state 0.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0040;
            wData.WriteUShort(state1Time);
            wData.WriteUShort(state0Time);
            wData.WriteUShort(0);
            return Comm.Execute(wData, true);
        }

        // Built with hex 0x76, which is the same command number 118 used elsewhere. Subcommand
        // 0x44 carries the window as one ushort.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x44;
            wData.WriteUShort(window);
            return Comm.Execute(wData, true);
        }

        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x43;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Pulse warning thresholds share subcommand 0x45. Selector 0x01 precedes the frequency
        // threshold, and SetPulseDutyCycleWarningThreshold uses 0x02.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x45;
            wData.WriteUShort(0x01);
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x45;
            wData.WriteUShort(0x02);
            wData.WriteUShort(threshold);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x47 takes the pulse frequency/duty sample count directly, with no selector
        // word.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x47;
            wData.WriteUShort(count);
            return Comm.Execute(wData, true);
        }

        // The value is already a ushort, so it is written as-is in a single word on subcommand
        // 0x48.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x48;
            wData.WriteUShort((ushort)UserCardLowScale);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x49 groups the statistics pulse mask settings by selector word. 0x00 is the
        // mask mode, 0x01 to 0x04 are state/forward/reflected mask times, and 0x05 to 0x06 are the
        // reflected-power times set below.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x49;
            wData.WriteUShort(0x00);
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Picks the selector from state and mode. State 1 gives 0x01 when mode is 0 and 0x03
        // otherwise. Any state other than 1 is treated as state 0 and gives 0x02 or 0x04. For
        // example, state 0 with mode 1 sends 0x04 followed by the time.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x49;
            if(state == 1)
            {
                if(mode == 0) wData.WriteUShort(0x01); //State 1, Forward
                else wData.WriteUShort(0x03); //State 1, Reflected
            }
            else
            {
                if(mode == 0) wData.WriteUShort(0x02); //State 0, Forward
                else wData.WriteUShort(0x04); //State 0, Reflected
            }
            wData.WriteUShort(time);
            return Comm.Execute(wData, true);
        }

        // This overload takes the state first and the time second, the reverse of the
        // three-argument overload. It sends the same selectors that overload uses for mode 0: 0x01
        // for state 1 and 0x02 for anything else.
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x49;
            if (state == 1)
            {
                wData.WriteUShort(0x01); //State 1
            }
            else
            {
                wData.WriteUShort(0x02); //State 0
            }
            wData.WriteUShort(time);
            return Comm.Execute(wData, true);
        }

        // Selector 0x05 for state 1, and 0x06 for every other state value, including 0. The time
        // follows.
        public virtual int SetStatisticsReflectedPowerPulseMaskTime(ushort time, int state)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x49;
            if (state == 1) wData.WriteUShort(0x05); else wData.WriteUShort(0x06);
            wData.WriteUShort(time);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x4A with selector 0x01 precedes the sample rate word.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4A;
            wData.WriteUShort(0x01);
            wData.WriteUShort(rate);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x4B uses selector 0x01 for the plain sample count.
        // SetStatisticsPulsingSampleCount uses 0x02 on the same subcommand.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4B;
            wData.WriteUShort(0x01);
            wData.WriteUShort(count);
            return Comm.Execute(wData, true);
        }

        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4B;
            wData.WriteUShort(0x02);
            wData.WriteUShort(count);
            return Comm.Execute(wData, true);
        }

        // Fast ignition parameters share subcommand 0x4C, with a selector word followed by an
        // unsigned 32-bit value. The selectors are 1 for start delay, 2 for max tuning count, 3
        // for step time, 4 for step minimum and 5 for step maximum.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4C;
            wData.WriteUShort(0x01);
            wData.WriteUInt(delay);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4C;
            wData.WriteUShort(0x02);
            wData.WriteUInt(count);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4C;
            wData.WriteUShort(0x03);
            wData.WriteUInt(time);
            return Comm.Execute(wData, true);
        }

        // The minimum and maximum are sent by separate calls (selectors 4 and 5). Nothing here
        // checks that the minimum stays at or below the maximum.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4C;
            wData.WriteUShort(0x04);
            wData.WriteUInt(minimum);
            return Comm.Execute(wData, true);
        }

        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4C;
            wData.WriteUShort(0x05);
            wData.WriteUInt(maximum);
            return Comm.Execute(wData, true);
        }

        // Writes the three delays in the order minimum, maximum, inflection on subcommand 0x4D. No
        // selector word is used.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x4D;
            wData.WriteUShort(minimum);
            wData.WriteUShort(maximum);
            wData.WriteUShort(inflection);
            return Comm.Execute(wData, true);
        }

        // The state encoding here differs from the gamma and step-time mask mapping. State 1 gives
        // 0x1, state 0 gives 0x2, and any other value gives 0x0. The direction word follows. For
        // example, state 0 with dir 1 sends 0x2, 1.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x004E;
            if (state == 1)
            {
                wData.WriteUShort(0x1);
            }
            else if (state == 0)
            {
                wData.WriteUShort(0x2);
            }
            else
            {
                wData.WriteUShort(0x0);
            }
            wData.WriteUShort(dir);
            return Comm.Execute(wData, true);
        }

        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x0051;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x53 with selector 0x01, then the minimum and maximum as unsigned 32-bit
        // values in that order. Both bounds go in one frame.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x53;
            wData.WriteUShort(0x01);
            wData.WriteUInt(minimum);
            wData.WriteUInt(maximum);
            return Comm.Execute(wData, true);
        }

        // Subcommand 0x56 takes the acquisition mode directly, with no selector word.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
           AEBusCmdData wData = new AEBusCmdData(0x76);
            wData.SubCommand = 0x56;
            wData.WriteUShort(mode);
            return Comm.Execute(wData, true);
        }

        // Writes two single bytes before the unsigned 32-bit mode. The first byte is always 0x00.
        // The second is 0x02 only when state is 0, and 0x00 for state 1 or any other value. For
        // example, state 0 with mode 3 sends bytes 0x00, 0x02, then 3.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData wData = new AEBusCmdData(118);
            wData.SubCommand = 0x59;
            wData.WriteByte(0x00);
            if (state == 0)
            {
                wData.WriteByte(0x02);
            }
            else
            {
                wData.WriteByte(0x00);
            }
            wData.WriteUInt(mode);
            return Comm.Execute(wData, true);
        }
        #endregion
        #endregion
        #region ---- Interfaces / Non Virtual ----
        #endregion
        #region ---- Frame Items ----
        #endregion
        #region ---- Variables / Types ----
        #endregion
    }
}
