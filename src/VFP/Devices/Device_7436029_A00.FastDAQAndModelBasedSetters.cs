/*
 * Sends setup values to the generator as custom bus commands, one command per call. Each method
 * builds an AEBusCmdData on the CUSTOM command set, sets a subcommand number, and appends fields
 * with Write* calls in a fixed order. It then passes the packet to Comm.Execute and returns that
 * int unchanged, with no checking or retry here. Several subcommands (52, 55, 69, 73, 74, 75, 76,
 * 89) serve more than one method; a leading selector word or byte tells the parameters apart. The
 * order and width of each Write call set the byte layout, so reordering or retyping a field moves
 * everything after it. The methods keep no state between calls, so this code needs no particular
 * order of calls.
 */
using System;

using AECommLibrary;


using VFP;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.EasyButton;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
    internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
    {
        // Subcommand 45 carries one signed 16-bit field. There is no range check here, so any
        // short, negative ones included, goes to the device as passed.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 45;
            cmd.WriteShort(coeff);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 49 with a single unsigned 16-bit mode word. The value is not checked against
        // any known set of modes before it is sent.
        public virtual int SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 49;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 51 uses the same one-word layout as subcommand 49 above. Only the subcommand
        // number tells the two memory-mode settings apart.
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 51;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // Shares subcommand 52 with SetVariableToFixedTuningMode, but sends two words (4 bytes): a
        // constant 1 first, then the caller's mode. The other method sends only its mode word (2
        // bytes), so the two calls differ in payload length and in what sits in the first word.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 52;

            cmd.WriteUShort(1);      // write fixed tuning mode
            cmd.WriteUShort(mode);            // set automatic fixed to variable tuning mode

            return Comm.Execute(cmd, true);
        }
        // Same subcommand 52 as SetFixedToVariableTuningMode, but the caller's mode fills the
        // first word, the slot where that method puts its constant 1. For example, mode 3 gives
        // the 2-byte payload [3], while the other method with mode 3 gives [1, 3].
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 52;

            cmd.WriteUShort(mode);          // set VARIABLE->FIXED

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Bus Command 118 SubCommand 53
        /// </summary>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
        {
            // Bus Command 118  SubCommand 53
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            // The subcommand number comes from the CUSTOM_COMMAND_SET enum, not a literal, so
            // renumbering that enum changes what is sent.
            cmd.SubCommand = (int)CUSTOM_COMMAND_SET.WRITE_USER_READBACK_FILTER_CONFIG;

            // One byte followed by a 32-bit time constant makes a 5-byte payload. No padding is
            // added, so the byte field sets the offset of the UInt32 that follows.
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmd, true);
        }
        // Packs the whole dual-pulsing setup into one message instead of separate subcommands. The
        // header (10 bytes) holds a constant 1 as a short, then enable, duty cycle and 32-bit
        // frequency. Two state blocks of 24 bytes each follow, state 1 first and then state 0, for
        // 58 bytes in all. The parameters are listed in the same order as they go on the wire.
        public virtual int SetDualPulsingControls(
            UInt16 pulsingEnabled,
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
            UInt32 stateZeroTuningStartFreq
            )
        {
            // Bus Command 118  SubCommand 54
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = (int)CUSTOM_COMMAND_SET.DUAL_PULSING_CONTROLS_TO_DSP;

            // Constant leading word, written as a signed short before any caller value. It stays 1
            // whatever the caller passes.
            cmd.WriteShort(1);
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);

            // state 1
            cmd.WriteUInt(stateOneSyncDelay);
            // State-1 block layout: sync delay (4 bytes), setpoint (4), regulation mode (2), two
            // zero words (4), auto tuning flag (2), fixed frequency (4), tuning start frequency
            // (4). Together these make 24 bytes.
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            // These two zero words fill fixed slots inside each state block. Dropping them would
            // shift the auto-tuning and frequency fields 4 bytes earlier.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateOneAutoFreqTuning);
            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);

            // state 0
            cmd.WriteUInt(stateZeroSyncDelay);
            // The state-0 block mirrors the state-1 layout field for field, including the two zero
            // words. A change to one block's layout must be made to the other as well.
            cmd.WriteUInt(stateZeroSetpoint);
            cmd.WriteUShort(stateZeroRegulationMode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);

            // The packet is sent only after both blocks are written. The device gets all
            // dual-pulsing values in one transaction rather than a partial update.
            return Comm.Execute(cmd, true);
        }
        // All FastDAQ setters share subcommand 55 and begin with a selector word: 1 memory type, 2
        // trigger source, 3 trigger position, 4 sample rate, 5 data channel. Each payload is 6
        // bytes: selector plus a 16-bit value plus a zero pad, or, for the sample rate, selector
        // plus a 32-bit value.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 55;

            // add subcommand -- 1, memory type, padding
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            // The zero pad makes this 2-byte value the same total length as the 32-bit sample-rate
            // form of subcommand 55.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Selector 2 with the same selector/value/pad layout as the memory-type call. Only the
        // selector word differs between these payloads.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 55;

            // add subcommand -- 2, trigger source, padding
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Selector 3; the position value is passed through with no bounds check on this side.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 55;

            // add subcommand -- 3, trigger position, padding
            cmd.WriteUShort(3);
            cmd.WriteUShort(position);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Selector 4 is the one FastDAQ parameter sent as a full UInt32. The 4-byte value takes
        // the place of value plus pad, so the payload still totals 6 bytes.
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 55;

            // add subcommand -- 4, sample rate
            cmd.WriteUShort(4);
            cmd.WriteUInt(rate);

            return Comm.Execute(cmd, true);
        }
        // Selector 5; the same 6-byte padded layout as selectors 1 to 3.
        public virtual int SetFastDAQDataChannel(ushort channel)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 55;

            // add subcommand -- 5, data channel, padding
            cmd.WriteUShort(5);
            cmd.WriteUShort(channel);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 56 sends the three flags as one bit mask word, unlike the selector-based
        // subcommand 55.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 56;

            // Each flag sets its own bit: acquire is 0x0001, force trigger 0x0002, stop 0x0004.
            // The code does not make the flags exclusive, so any mix is sent. For example, acquire
            // with forceTrigger gives 0x0003, and all three give 0x0007. All false still sends a
            // word of 0.
            ushort fastDAQControl = 0;
            if (acquireData) fastDAQControl |= 0x0001;
            if (forceTrigger) fastDAQControl |= 0x0002;
            if (stopAcquisition) fastDAQControl |= 0x0004;

            // add Fast DAQ Control bits
            cmd.WriteUShort(fastDAQControl);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 58 carries the state-1 time, then the state-0 time, then a zero word, for 6
        // bytes. Note the argument order is state 1 before state 0.
        public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 64 uses the same 6-byte layout as the power edge ramp (state 1, state 0, zero
        // pad). Only the subcommand number differs.
        public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 69 is shared by the two pulse warning thresholds. Selector 1 is for frequency
        // and selector 2 for duty cycle, each followed by the threshold word.
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 69;
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        // Selector 2 of subcommand 69; otherwise the same as the frequency threshold call above.
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Bus Command 118 SubCommand 71
        /// </summary>
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            // Bus Command 118  SubCommand 71
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            // Enum-based subcommand with a single count word and no selector, unlike the
            // sample-count calls on subcommand 75.
            cmd.SubCommand = (int)CUSTOM_COMMAND_SET.STATISTICS_PULSE_FREQ_DUTY_SAMPLE_COUNT;

            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Bus Command 118 SubCommand 72
        /// </summary>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // Subcommand 72 with one word, sent without validation.
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 72;
            cmd.WriteUShort(UserCardLowScale);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 73 selector 0 sets the mask mode. Selectors 1 to 4 of the same subcommand are
        // used by SetStatisticsPulseMaskTime.
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 73;
            cmd.WriteUShort((UInt16)0); // Sub command
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // Picks the subcommand-73 selector from state and mode, then appends the time word.
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 73;

            // Only state 1 counts as state 1; any other state value takes the state-0 branch.
            // Likewise, any mode other than 0 counts as the second mode. The mapping is: state 1
            // with mode 0 gives 1, state 1 with another mode gives 3, other state with mode 0
            // gives 2, otherwise 4. For example, state 5 with mode 2 sends selector 4.
            if (state == 1)
            {
                if (mode == 0)
                    cmd.WriteUShort(1);
                else
                    cmd.WriteUShort(3);
            }
            else
            {
                if (mode == 0)
                    cmd.WriteUShort(2);
                else
                    cmd.WriteUShort(4);
            }

            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 74 selector 1, then the rate word, for 4 bytes.
        public virtual int SetStatisticsSampleRate(UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 75 selector 1 is for the general statistics sample count. Selector 2 of the
        // same subcommand is used by the pulsing sample count below.
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }
        // Same subcommand 75 as above, with selector 2; the layout is otherwise the same.
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 75;
            cmd.WriteUShort(2);
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 76 is the fast-ignition family. Selector 1 is start delay, 2 max tuning
        // count, 3 step time, 4 step minimum, 5 step maximum. Each is followed by a 32-bit value,
        // for 6 bytes. Each parameter goes in its own transaction.
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 76;

            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }
        // Selector 2; the count is sent as a full UInt32.
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 76;

            cmd.WriteUShort(2);
            cmd.WriteUInt(count);

            return Comm.Execute(cmd, true);
        }
        // Selector 3 with a 32-bit time value.
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 76;

            cmd.WriteUShort(3);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }
        // Selector 4. Nothing here compares the minimum with the maximum sent by selector 5, so a
        // minimum above the maximum would be sent as is.
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 76;

            cmd.WriteUShort(4);
            cmd.WriteUInt(minimum);

            return Comm.Execute(cmd, true);
        }
        // Selector 5, the counterpart of the step minimum; the same 6-byte layout.
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 76;

            cmd.WriteUShort(5);
            cmd.WriteUInt(maximum);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 77 sends three words in the order minimum, maximum, inflection (6 bytes). No
        // check is made that minimum ≤ inflection ≤ maximum.
        public virtual int SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 77;

            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 78 turns state into a selector word, then appends the direction word.
        public virtual int SetFrequencyStepDirection(int state, UInt16 dir)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 78;

            // state 1 sends 0x0001, state 0 sends 0x0002, and any other value, such as -1 or 2,
            // sends 0x0000. State 0 therefore does not map to selector 0.
            if (state == 1)
                cmd.WriteUShort(0x0001);
            else if (state == 0)
                cmd.WriteUShort(0x0002);
            else cmd.WriteUShort(0x0000);

            cmd.WriteUShort(dir);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 81 with one mode word and no selector.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 81;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 83 selector 1, then minimum and maximum as 32-bit values, for 10 bytes. The
        // range is not checked for order before sending.
        public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 83;

            cmd.WriteUShort(1);
            cmd.WriteUInt(minimum);
            cmd.WriteUInt(maximum);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 86 with a single mode word.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 86;

            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // All subcommand 89 setters share one layout: an identifier byte naming the parameter, a
        // state byte, then a 4-byte value, for 6 bytes. State 0 sends state byte 2, and any other
        // state sends 0, so state 1 and, say, state 7 are encoded the same. Identifier 0 is the
        // tuning mode.
        public virtual int SetModelBasedTuningMode(int state, UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(0);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }
        // Identifier 1; unsigned value, with the same state-byte rule as the other subcommand 89
        // setters.
        public virtual int SetModelBasedReferenceAngle(int state, UInt32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(1);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(angle);

            return Comm.Execute(cmd, true);
        }
        // Identifier 2; the coefficient is sent as an unsigned 32-bit value.
        public virtual int SetModelBasedLoopCoefficient(int state, UInt32 coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(2);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(coefficient);

            return Comm.Execute(cmd, true);
        }
        // Identifier 3. Written with WriteInt, so negative angles are carried, unlike the UInt32
        // parameters of this subcommand.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(3);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(angle);

            return Comm.Execute(cmd, true);
        }
        // Identifier 4; unsigned 32-bit threshold.
        public virtual int SetModelBasedInitialGammaThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(4);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }
        // Identifier 7, separate from identifier 3 used by SetModelBasedDetuneAngle, though both
        // send a signed 32-bit value. Using the wrong method updates a different device parameter.
        public virtual int SetModelBasedDetuneAngleTenths(int state, int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(7);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(angle);

            return Comm.Execute(cmd, true);
        }
        // Identifier 9; signed value, so negative angles are allowed.
        public virtual int SetModelBasedIgnitionDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(9);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(angle);

            return Comm.Execute(cmd, true);
        }
        // Identifier 10; unsigned point value.
        public virtual int SetGammaReferencePoint(int state, UInt32 point)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(10);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(point);

            return Comm.Execute(cmd, true);
        }
        // Identifier 11 for the real part and identifier 12 for the imaginary part (next method).
        // Both are signed, so each component can be negative.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(11);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(reference);

            return Comm.Execute(cmd, true);
        }
        // Identifier 12; pairs with identifier 11 above. Each component is a separate transaction.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(12);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(reference);

            return Comm.Execute(cmd, true);
        }
        // Identifier 13; unsigned duration.
        public virtual int SetModelBasedIgnitionDuration(int state, UInt32 duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(13);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(duration);

            return Comm.Execute(cmd, true);
        }
        // Identifier 14; signed target, so negative phase angles are carried.
        public virtual int SetModelBasedPhaseAngleTarget(int state, int target)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(14);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteInt(target);

            return Comm.Execute(cmd, true);
        }
        // Identifier 15; unsigned tolerance.
        public virtual int SetModelBasedPhaseAngleTolerance(int state, UInt32 tolerance)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(15);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(tolerance);

            return Comm.Execute(cmd, true);
        }
        // Identifiers 16 and 17 are the fault threshold and fault timeout. Identifiers 18 and 19
        // are the matching warning pair; all four are unsigned.
        public virtual int SetModelBasedPhaseAngleFaultThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(16);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }
        // Identifier 17; pairs with the fault threshold at identifier 16.
        public virtual int SetModelBasedPhaseAngleFaultTimeout(int state, UInt32 Timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(17);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(Timeout);

            return Comm.Execute(cmd, true);
        }
        // Identifier 18; the warning counterpart of identifier 16.
        public virtual int SetModelBasedPhaseAngleWarningThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(18);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }
        // Identifier 19; the warning counterpart of identifier 17.
        public virtual int SetModelBasedPhaseAngleWarningTimeout(int state, UInt32 Timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 89;

            // write the main idenitifier byte (write data)
            cmd.WriteByte(19);

            // write state byte
            if (state == 0)
                cmd.WriteByte(2);
            else cmd.WriteByte(0);

            // write the parameter
            cmd.WriteUInt(Timeout);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 93 sends a state word, then the time word, for 4 bytes.
        public virtual int SetFixedFrequencyRampTime(
            int state,
            UInt16 time
            )
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 93;
            // Here state 0 sends 0 and any other value sends 1. This differs from subcommand 89 (0
            // gives 2, else 0) and from subcommand 78 (0 gives 2, 1 gives 1).
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 94 uses the same state-word rule as subcommand 93: state 0 sends 0, anything
        // else sends 1. The mask time word follows.
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 94;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(maskTime);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 111 layout: state word (0 or 1 by the same rule as subcommand 93), direction
        // word, threshold word, 32-bit step size and 32-bit start frequency. That totals 14 bytes,
        // all sent in one transaction.
        public virtual int SetConfigurableIgnitionParameters(
                int state,
                UInt16 stepDirection,
                UInt16 detectionThreshold,
                UInt32 stepSize,
                UInt32 startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 111;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 112 with a single mode word and no state selector. The same value therefore
        // applies regardless of pulse state.
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommandSet.CUSTOM);
            cmd.SubCommand = 112;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
    }
}
